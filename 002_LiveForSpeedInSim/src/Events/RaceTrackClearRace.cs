/*
 * Carries no data of its own: InSimHandler builds one for each clear-race packet and raises it on
 * RaceTrackClearRace, then on RaceTrackEvent.
 */
using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// The race data was cleared.
	/// </summary>
	public class RaceTrackClearRace : IRaceTrackEvent
	{
		internal RaceTrackClearRace(MsgRaceTrackAckClearRace msg)
		{
			log.Debug("RaceTrackClearRace event created");
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackClearRace));
	}
}
