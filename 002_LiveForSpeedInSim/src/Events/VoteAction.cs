using System;

using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A result of a Vote 
	/// </summary>
	public class VoteAction : IVote
	{
		private Vote vote;
		private bool isFinal;
		private int connection;

		/// <summary>
		/// Built from a vote proposal: isFinal stays false and connection records who proposed it.
		/// </summary>
		internal VoteAction (MsgVote msg)
		{
			vote = msg.Packet.Type;
			connection = msg.Packet.Conn;
		}

		/// <summary>
		/// Built from a vote result: connection stays 0, so IsHost is true for every final result.
		/// </summary>
		internal VoteAction (MsgVoteAction msg)
		{        
			isFinal = true;
			// The packet value is an int; only its low byte is kept and cast to Vote, so higher
			// bits are dropped.
			vote = (Vote)(byte)msg.Packet.Value;
		}

		/// <summary>
		/// Is this the result of a vote
		/// </summary>
		public bool IsFinalResult
		{
			get
			{
				return isFinal;
			}
		}

		/// <summary>
		/// Was the vote a result of a host command
		/// </summary>
		public bool IsHost
		{
			get
			{
				// Connection 0 is treated as the host; any other number is a remote connection.
				if (connection != 0)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// The vote that was proposed
		/// </summary>
		public Vote Vote
		{
			get
			{
				return vote;
			}
		}
		
		private static readonly ILog log = LogManager.GetLogger(typeof(VoteAction));
	}
}
