using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Race Start
	/// </summary>
	internal struct RaceTrackAckRaceStart
	{
		/// <summary>
		/// 14 PairIt / ISP_RST / RaceStart
		/// </summary>
		public InSimId  Id;
	
		/// <summary>
		///  Number of Laps to Race
		/// </summary>
		public byte RaceLaps;

		/// <summary>
		/// Number of minutes qualify lasted
		/// </summary>
		public byte QualMins;
		
		/// <summary>
		/// Number of players in the race
		/// </summary>
		public byte NumInRace;
		
		/// <summary>
		/// alignment Byte
		/// </summary>
		public byte Spare;

		/// <summary>
		/// Trackname pertaining to track
		/// </summary>
		public byte[] Track;

		/// <summary>
		/// Weather when Race or Qual occurred
		/// </summary>
		public Weather Weather;

		/// <summary>
		/// Wind
		/// </summary>
		public Wind Wind;

		/// <summary>
		/// alignment Byte
		/// </summary>
		public byte Sp0;

		/// <summary>
		/// alignment Byte
		/// </summary>
		public byte Sp1;

		/// <summary>
		///  VerifyId that you can save - 
		///	not needed for later acknowledgments or
		///	error corrections
		/// </summary>
		public ushort VerifyId;
	}
}
