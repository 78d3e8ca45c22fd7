using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Details about a LFS user who is leaving LFS.
	/// </summary>
	public class RaceTrackConnectionLeave : IRaceTrackEvent
	{
		private RaceTrackAckConnectionLeave packet;
		private string userName;
		private string playerName;

		/// <summary>
		/// Both names are decoded here once, so the getters never re-read the packet bytes.
		/// </summary>
		internal RaceTrackConnectionLeave (MsgRaceTrackAckConnectionLeave msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			log.Debug ("RaceTrackConnectionLeave event created");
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
		/// The player name.
		/// </summary>
		public string Playername
		{
			get
			{
				return playerName;
			}
		}
	
		/// <summary>
		/// Leave position.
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

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackConnectionLeave));

	}
}
