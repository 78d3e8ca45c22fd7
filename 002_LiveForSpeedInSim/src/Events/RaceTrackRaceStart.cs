using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A race or qualifying started.
	/// </summary>
	public class RaceTrackRaceStart : IRaceTrackEvent
	{
		private RaceTrackAckRaceStart packet;
		private string track;

		internal RaceTrackRaceStart(MsgRaceTrackAckRaceStart msg)
		{
			packet = msg.Packet;
			track = Byte2String.GetString(packet.Track);
			log.Debug("RaceTrackRaceStart event created");
		}

		/// <summary>
		/// Number of laps to race, 0 for qualifying.
		/// </summary>
		public int RaceLaps
		{
			get
			{
				return packet.RaceLaps;
			}
		}

		/// <summary>
		/// Length of qualifying in minutes.
		/// </summary>
		public int QualifyingMinutes
		{
			get
			{
				return packet.QualMins;
			}
		}

		/// <summary>
		/// Number of players in the race.
		/// </summary>
		public int NumberInRace
		{
			get
			{
				return packet.NumInRace;
			}
		}

		/// <summary>
		/// Short name of the track.
		/// </summary>
		public string Track
		{
			get
			{
				return track;
			}
		}

		/// <summary>
		/// The weather.
		/// </summary>
		public Weather Weather
		{
			get
			{
				return packet.Weather;
			}
		}

		/// <summary>
		/// The wind.
		/// </summary>
		public Wind Wind
		{
			get
			{
				return packet.Wind;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackRaceStart));
	}
}
