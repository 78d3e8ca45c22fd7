using System;

using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Details about a drivers split time (time it takes to reach a particular split).
	/// </summary>
	public class RaceTrackSplitTime : IRaceTrackEvent
	{
		private RaceTrackAckSplitTime packet;
		private TimeSpan time;
		private int split;

		internal RaceTrackSplitTime (MsgRaceTrackAckSplitTime msg)
		{
			packet = msg.Packet;
			split = msg.Split;
			// The hundreds and thousands bytes are combined into milliseconds as hundreds*10 +
			// thousands; e.g. 1 min, 23 s, 4, 5 gives 1:23.045.
			time = new TimeSpan(0,0,(int)packet.Time.minutes,(int)packet.Time.seconds,packet.Time.hundreds*10 + packet.Time.thousands);
			log.Debug ("RaceTrackSplitTime event created");
		}
		
		/// <summary>
		/// The length of time taken to reach this split.
		/// </summary>
		public TimeSpan LapTime
		{
			get
			{
				return time;
			}
		}
	
		/// <summary>
		/// The players unique id on lfs.
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return packet.UniqueId;
			}
		}

		/// <summary>
		/// The players position in the race.
		/// </summary>
		public byte PlayerNumber
		{
			get
			{
				return packet.PlyNum;
			}
		}
	
		/// <summary>
		/// The split point at which the time was taken.
		/// </summary>
		public int Split
		{
			get
			{
				return split;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackSplitTime));

	}
}
