using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A player completed a lap.
	/// </summary>
	public class RaceTrackLapTime : IRaceTrackEvent
	{
		private RaceTrackAckLapTime packet;
		private string userName;
		private string playerName;
		private string carName;
		private TimeSpan time;

		internal RaceTrackLapTime(MsgRaceTrackAckLapTime msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			carName = Byte2String.GetString(packet.CName);
			time = packet.Time.ToTimeSpan();
			log.Debug("RaceTrackLapTime event created");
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
		/// The lap time.
		/// </summary>
		public TimeSpan LapTime
		{
			get
			{
				return time;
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
		/// Player's position in the race.
		/// </summary>
		public byte PlayerNumber
		{
			get
			{
				return packet.PlyNum;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackLapTime));
	}
}
