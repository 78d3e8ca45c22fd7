using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Vote proposed (VTN)
	/// </summary>
	internal class MsgVote : IServerMessage
	{
		InSimVote packet = new InSimVote();

		/// <summary>
		/// Connection, then the vote, then two spares.
		/// </summary>
		public MsgVote(InSimId id, byte[] message)
		{
			packet.Id = PacketId.VoteNotify;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.Conn = message[iPos++];
			packet.Type = (Vote)message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];
		}

		public InSimVote Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgVote));
	}
}
