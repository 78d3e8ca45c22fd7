/*
 * Handles acknowledge packets in both directions: one constructor reads the value from a received
 * datagram, the other wraps a VerifyId to send, and Send writes the GetBytes output to the UDP
 * connection.
 */
using System;
using System.Net.Sockets;
using System.Text;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Acknowledge Message Class
	/// </summary>
	internal class MsgAcknowledge : IServerMessage, IClientMessage
	{
		InSimPack packet = new InSimPack();

		public MsgAcknowledge (InSimId id, byte[] message)
		{
			packet.Id = PacketId.Acknowledge;
			// Reads four bytes at offset 4 in machine byte order, so message needs at least 8
			// bytes.
			packet.Value =  BitConverter.ToInt32(message, 4);
		}

		public MsgAcknowledge (ushort VerifyId)
		{
			packet.Id = PacketId.Acknowledge;
			packet.Value = VerifyId;		
		}
		
		public InSimPack Packet
		{
			get
			{
				return packet;
			}
		}		

        public InSimId GetId()
        {
	        return packet.Id;
        }

		public void Send(UdpClient lfsConnection)
		{
			byte[] message = packet.GetBytes();
			lfsConnection.Send(message, message.Length);
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgAcknowledge));
		
	}
}
