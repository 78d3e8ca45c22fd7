using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Game state information
	/// </summary>
	internal struct StatePack
	{
		/// <summary>
		/// State packet ID
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// Replay speed
		/// </summary>
		public float ReplaySpeed;

		/// <summary>
		/// Game state flags
		/// </summary>
		public StateFlags Flags;

		/// <summary>
		/// Selected camera view
		/// </summary>
		public InGameCam InGameCam;

		/// <summary>
		/// Player being viewed
		/// </summary>
		public byte ViewPlayer;

		/// <summary>
		/// Number of players in race
		/// </summary>
		public byte NumPlayers;

		/// <summary>
		/// Number of connections
		/// </summary>
		public byte NumConns;

		/// <summary>
		/// Number of players finished
		/// </summary>
		public byte NumFinished;

		/// <summary>
		/// Race state
		/// </summary>
		public RaceState RaceInProgress;

		/// <summary>
		/// Qualifying minutes
		/// </summary>
		public byte QualMins;

		/// <summary>
		/// Race laps
		/// </summary>
		public byte RaceLaps;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Spare2;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Spare3;

		/// <summary>
		/// Track name
		/// </summary>
		public byte[] Track;

		/// <summary>
		/// Weather
		/// </summary>
		public Weather Weather;

		/// <summary>
		/// Wind
		/// </summary>
		public Wind Wind;
	}
}
