/*
 * Carries no data of its own: InSimHandler raises one per race-end packet on RaceTrackRaceEnd
 * first, then the same object on RaceTrackEvent.
 */
using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// The race ended.
	/// </summary>
	public class RaceTrackRaceEnd : IRaceTrackEvent
	{
		internal RaceTrackRaceEnd(MsgRaceTrackAckRaceEnd msg)
		{
			log.Debug("RaceTrackRaceEnd event created");
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackRaceEnd));
	}
}
