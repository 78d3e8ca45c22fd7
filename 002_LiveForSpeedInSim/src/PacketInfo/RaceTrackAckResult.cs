using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Race Finished
	/// </summary>
	internal struct RaceTrackAckResult
	{
		/// <summary>
		/// 23 PairIt / ISP_RES / Result of race or qual
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// username
		/// </summary>
		public byte[] UName;
	
		/// <summary>
		/// Keyname as defined in exe file
		/// </summary>
		public byte[] PName;

		/// <summary>
		/// Number Plate - NO ZERO AT END!
		/// </summary>
		public byte[] Plate;
		
		///<summary>
		/// For '5.04' version."xId charModelname"
		///</summary>
		public byte[] CName;

		/// <summary>
		/// Reserved
		/// </summary>
		public byte[] Spare;

		/// <summary>
		/// total time (hours) for use in FBM_DCTYES
		/// </summary>
		public ushort Hours;

		/// <summary>
		/// Spare WORD
		/// </summary>
		public ushort SpareW;
		
		/// <summary>
		///  Laps completed
		/// </summary>
		public ushort LapsDone;

		/// <summary>
		/// Flags
		/// </summary>
		public PlayerFlags Flags;
		
		/// <summary>
		/// Confirmation Flags
		/// </summary>
		public ConfirmFlags ConfirmFlags;

		/// <summary>
		/// number of pit stops
		/// </summary>
		public byte NumStops;

		/// <summary>
		/// New csv
		/// </summary>
		public PlayerTypeFlags Type;

		/// <summary>
		/// Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// total time
		/// </summary>
		public MSHT TotalTime;

		/// <summary>
		/// best lap
		/// </summary>
		public MSHT BestLap;

		/// <summary>
		/// result line number - this row is the player's own result
		/// </summary>
		public byte ResultNum;

		/// <summary>
		/// number of results in total - can be higher than MAX_EXT_RESULT_ROWS,
		/// in which case you can request up to all the rows using ISP_REQ_RESULT
		/// </summary>
		public byte NumResults;

		/// <summary>
		/// VerifyId
		/// </summary>
		public ushort VerifyId;
	}
}
