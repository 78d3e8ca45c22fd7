using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// The result of one player in a race or qualifying.
	/// </summary>
	public class RaceTrackResult : IRaceTrackEvent
	{
		private RaceTrackAckResult packet;
		private string userName;
		private string playerName;
		private string plate;
		private string carName;
		private TimeSpan totalTime;
		private TimeSpan bestLap;

		internal RaceTrackResult(MsgRaceTrackAckResult msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			plate = Byte2String.GetString(packet.Plate);
			carName = Byte2String.GetString(packet.CName);
			totalTime = TimeSpan.FromHours(packet.Hours) + packet.TotalTime.ToTimeSpan();
			bestLap = packet.BestLap.ToTimeSpan();
			log.Debug("RaceTrackResult event created");
		}

		/// <summary>
		/// The LFS Username.
		/// </summary>
		public string Username
		{
			get
			{
				return userName;
			}
		}

		/// <summary>
		/// The name of the player's driver.
		/// </summary>
		public string Playername
		{
			get
			{
				return playerName;
			}
		}

		/// <summary>
		/// The number plate.
		/// </summary>
		public string Plate
		{
			get
			{
				return plate;
			}
		}

		/// <summary>
		/// The car.
		/// </summary>
		public string CarName
		{
			get
			{
				return carName;
			}
		}

		/// <summary>
		/// The player's unique id.
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return packet.UniqueId;
			}
		}

		/// <summary>
		/// Laps completed.
		/// </summary>
		public int LapsDone
		{
			get
			{
				return packet.LapsDone;
			}
		}

		/// <summary>
		/// Number of pit stops.
		/// </summary>
		public int NumberOfStops
		{
			get
			{
				return packet.NumStops;
			}
		}

		/// <summary>
		/// Total time.
		/// </summary>
		public TimeSpan TotalTime
		{
			get
			{
				return totalTime;
			}
		}

		/// <summary>
		/// Best lap time.
		/// </summary>
		public TimeSpan BestLap
		{
			get
			{
				return bestLap;
			}
		}

		/// <summary>
		/// This result's place, 0 for the winner.
		/// </summary>
		public int ResultNumber
		{
			get
			{
				return packet.ResultNum;
			}
		}

		/// <summary>
		/// Number of results in all.
		/// </summary>
		public int NumberOfResults
		{
			get
			{
				return packet.NumResults;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackResult));
	}
}
