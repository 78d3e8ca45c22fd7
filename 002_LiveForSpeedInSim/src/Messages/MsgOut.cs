using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Message out (MSO): a whole message
	/// </summary>
	internal class MsgOut : IServerMessage
	{
		MsgOutPack packet = new MsgOutPack();

		/// <summary>
		/// The message is the 64 bytes after the id.
		/// </summary>
		public MsgOut(InSimId id, byte[] message)
		{
			packet.Id = PacketId.MessageOut;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.Msg = PacketReader.Bytes(message, ref iPos, 64);
		}

		public MsgOutPack Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgOut));
	}
}
