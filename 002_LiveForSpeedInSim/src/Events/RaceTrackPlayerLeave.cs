using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A player left the race.
	/// </summary>
	public class RaceTrackPlayerLeave : IRaceTrackEvent
	{
		private RaceTrackAckPlayerLeave packet;
		private string userName;
		private string playerName;

		internal RaceTrackPlayerLeave(MsgRaceTrackAckPlayerLeave msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			log.Debug("RaceTrackPlayerLeave event created");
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

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackPlayerLeave));
	}
}
