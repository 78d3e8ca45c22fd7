using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	///  Race Track Protocol New Player joining
	/// </summary>
	internal struct RaceTrackAckNewPlayerJoin
	{
		/// <summary>
		/// 17 PairIt / ISP_NPL / NewPlayer
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// name of user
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

		/// <summary>
		///For '5.04' version."xId charModelname"
		/// </summary>
		public byte[] CName;

		/// <summary>
		///Yes? No?
		///Auto Gears: Yes? No?
		///Auto Clutch: Yes? No?
		/// </summary>
		public PlayerFlags Flags;

		/// <summary>
		/// Vehicle specific player flags indicating gender and whether the player is AI
		/// </summary>
		public PlayerTypeFlags Type;

		/// <summary>
		/// Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// Connections Position in Race
		/// </summary>
		public byte PlyNum;

		/// <summary>
		/// Connection + Players
		/// </summary>
		public byte Total;

		/// <summary>
		/// VerifyId 
		/// </summary>
		public ushort VerifyId;
	}
}
