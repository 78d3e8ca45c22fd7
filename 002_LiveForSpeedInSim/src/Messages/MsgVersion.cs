using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Version of the game and of its InSim (VER)
	/// </summary>
	internal class MsgVersion : IServerMessage
	{
		InSimVersion packet = new InSimVersion();

		/// <summary>
		/// Version 8 bytes, Product 6, then the InSim version as a 16 bit value.
		/// </summary>
		public MsgVersion(InSimId id, byte[] message)
		{
			packet.Id = PacketId.Version;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.Version = PacketReader.Bytes(message, ref iPos, 8);
			packet.Product = PacketReader.Bytes(message, ref iPos, 6);
			packet.InSimVer = BitConverter.ToUInt16(message, iPos);
		}

		public InSimVersion Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgVersion));
	}
}
