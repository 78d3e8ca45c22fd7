using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A user connected to the game.
	/// </summary>
	public class RaceTrackConnection : IRaceTrackEvent
	{
		private RaceTrackAckNewConnection packet;
		private string userName;
		private string playerName;

		internal RaceTrackConnection(MsgRaceTrackAckNewConnection msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			log.Debug("RaceTrackConnection event created");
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
		/// Whether the user is an admin.
		/// </summary>
		public bool IsAdmin
		{
			get
			{
				return packet.Admin != 0;
			}
		}

		/// <summary>
		/// The connection's number.
		/// </summary>
		public int ConnectionNumber
		{
			get
			{
				return packet.ConnNum;
			}
		}

		/// <summary>
		/// Total number of connections.
		/// </summary>
		public int TotalConnections
		{
			get
			{
				return packet.Total;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackConnection));
	}
}
