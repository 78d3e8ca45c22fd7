using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A multiplayer game started or joined, or ended.
	/// </summary>
	public class Multiplayer
	{
		private bool isHost;
		private bool isEnd;
		private string hostName;

		/// <summary>
		/// Started or joined: hosting, or the name of the host joined.
		/// </summary>
		internal Multiplayer(MsgMultiplayer msg)
		{
			isHost = msg.Packet.Host != 0;
			hostName = Byte2String.GetString(msg.Packet.Name);
			log.Debug("Multiplayer event created");
		}

		/// <summary>
		/// Ended: IsHost stays false and HostName null.
		/// </summary>
		internal Multiplayer(MsgMultiplayerEnd msg)
		{
			isEnd = true;
			log.Debug("Multiplayer event created");
		}

		/// <summary>
		/// Whether this game is the host.
		/// </summary>
		public bool IsHost
		{
			get
			{
				return isHost;
			}
		}

		/// <summary>
		/// Name of the host joined.
		/// </summary>
		public string HostName
		{
			get
			{
				return hostName;
			}
		}

		/// <summary>
		/// Whether the multiplayer game has ended.
		/// </summary>
		public bool IsMultiplayerEnd
		{
			get
			{
				return isEnd;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(Multiplayer));
	}
}
