using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Multiplayer started or joined (ISM)
	/// </summary>
	internal class MsgMultiplayer : IServerMessage
	{
		InSimMulti packet = new InSimMulti();

		/// <summary>
		/// Host flag, three spares, then the host name 32.
		/// </summary>
		public MsgMultiplayer(InSimId id, byte[] message)
		{
			packet.Id = PacketId.InSimMulti;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.Host = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];
			packet.Name = PacketReader.Bytes(message, ref iPos, 32);
		}

		public InSimMulti Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgMultiplayer));
	}
}
