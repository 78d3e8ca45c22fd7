using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// The time since the race started.
	/// </summary>
	public class RaceTime
	{
		private TimeSpan time;

		/// <summary>
		/// The value counts hundredths of a second.
		/// </summary>
		internal RaceTime(MsgRaceTime msg)
		{
			time = TimeSpan.FromMilliseconds(msg.Packet.Value * 10.0);
			log.Debug("RaceTime event created");
		}

		/// <summary>
		/// Race time.
		/// </summary>
		public TimeSpan Time
		{
			get
			{
				return time;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTime));
	}
}
