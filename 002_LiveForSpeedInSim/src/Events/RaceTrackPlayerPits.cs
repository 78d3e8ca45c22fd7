using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Details about a player that is requesting pit.
	/// </summary>
	public class RaceTrackPlayerPits : IRaceTrackEvent
	{
		private RaceTrackAckPlayerPits packet;
		private string userName;
		private string playerName;    


		/// <summary>
		/// Names are decoded once here from fixed byte buffers; the getters return the cached
		/// strings.
		/// </summary>
		internal RaceTrackPlayerPits (MsgRaceTrackAckPlayerPits msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			playerName = Byte2String.GetString(packet.PName);
			log.Debug ("RaceTrackPlayerPits event created");
		}
		
		/// <summary>
		/// The LFS Username of the player who is requesting pit.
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
			// Unique id stays stable while PlayerNumber changes with race position, so use it to
			// track a player.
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
			// Widened from byte to int; the packet value counts connections plus players, from 0
			// to 255.
			get
			{
				return packet.Total;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackPlayerPits));

	}
}
