/*
 * Holds no instance data: InSimHandler raises one on the Vote event for each cancel packet, so
 * subscribers tell it from VoteAction by type alone.
 */
using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A vote was cancelled.
	/// </summary>
	public class VoteCancel : IVote
	{
		internal VoteCancel(MsgVoteCancel msg)
		{
			log.Debug("VoteCancel event created");
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(VoteCancel));
	}
}
