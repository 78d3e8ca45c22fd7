using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A player joined the race, or was sent again on request.
	/// </summary>
	public class RaceTrackPlayer : IRaceTrackEvent
	{
		private RaceTrackAckNewPlayerJoin packet;
		private string userName;
		private string playerName;
		private string plate;
		private string carName;

		internal RaceTrackPlayer(MsgRaceTrackAckNewPlayerJoin msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			plate = Byte2String.GetString(packet.Plate);
			carName = Byte2String.GetString(packet.CName);
			log.Debug("RaceTrackPlayer event created");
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
		/// Player's position in the race.
		/// </summary>
		public byte PlayerNumber
		{
			get
			{
				return packet.PlyNum;
			}
		}

		/// <summary>
		/// Total players in the race.
		/// </summary>
		public int Total
		{
			get
			{
				return packet.Total;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackPlayer));
	}
}
