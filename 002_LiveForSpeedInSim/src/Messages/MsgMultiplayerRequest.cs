/*
 * Builds a request packet with Id InSimMulti and Value 0; Send serializes it with GetBytes and
 * writes it as one datagram to the UDP connection.
 */
using System.Net.Sockets;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	internal class MsgMultiplayerRequest : IClientMessage
	{
		InSimPack packet = new InSimPack();

		/// <summary>
		/// Creates a InSimPack for MultiPlayer request
		/// </summary>
		public MsgMultiplayerRequest()
		{
			packet.Id = PacketId.InSimMulti;
			packet.Value = 0;
		}
		
		public void Send(UdpClient lfsConnection)
		{
			byte[] message = packet.GetBytes();
			lfsConnection.Send(message, message.Length);
		}

        public InSimId GetId()
        {
	        return packet.Id;
        }

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgMultiplayerRequest));
        }
}
