using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Split message out (MSS): the sender's user and player names apart from the text
	/// </summary>
	internal class MsgSplit : IServerMessage
	{
		MsgOutSplit packet = new MsgOutSplit();

		/// <summary>
		/// UName 24, PName 24, then the message 64.
		/// </summary>
		public MsgSplit(InSimId id, byte[] message)
		{
			packet.Id = PacketId.MessageOutSplit;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.PName = PacketReader.Bytes(message, ref iPos, 24);
			packet.Msg = PacketReader.Bytes(message, ref iPos, 64);
		}

		public MsgOutSplit Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgSplit));
	}
}
