using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// The state of the game: race, track, camera and how many take part.
	/// </summary>
	public class State
	{
		private StatePack packet;
		private string track = "";

		/// <summary>
		/// The state before the game has sent one: no players, no race.
		/// </summary>
		internal State()
		{
		}

		internal State(MsgState msg)
		{
			packet = msg.Packet;
			track = Byte2String.GetString(packet.Track);
			log.Debug("State event created");
		}

		/// <summary>
		/// Replay speed, 1 is normal.
		/// </summary>
		public float ReplaySpeed
		{
			get
			{
				return packet.ReplaySpeed;
			}
		}

		/// <summary>
		/// The selected camera view.
		/// </summary>
		public InGameCam Camera
		{
			get
			{
				return packet.InGameCam;
			}
		}

		/// <summary>
		/// Unique id of the player being viewed.
		/// </summary>
		public byte ViewPlayer
		{
			get
			{
				return packet.ViewPlayer;
			}
		}

		/// <summary>
		/// Number of players in the race.
		/// </summary>
		public int NumberOfPlayer
		{
			get
			{
				return packet.NumPlayers;
			}
		}

		/// <summary>
		/// Number of connections, the host included.
		/// </summary>
		public int NumberOfConnections
		{
			get
			{
				return packet.NumConns;
			}
		}

		/// <summary>
		/// Number of players who have finished.
		/// </summary>
		public int NumberFinished
		{
			get
			{
				return packet.NumFinished;
			}
		}

		/// <summary>
		/// No race, race or qualifying.
		/// </summary>
		public RaceState RaceState
		{
			get
			{
				return packet.RaceInProgress;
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
		/// Number of laps to race.
		/// </summary>
		public int RaceLaps
		{
			get
			{
				return packet.RaceLaps;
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

		private static readonly ILog log = LogManager.GetLogger(typeof(State));
	}
}
