using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Driver has quit
	/// </summary>
	internal struct RaceTrackAckPlayerLeave
	{
		/// <summary>
		/// 19 PairIt / ISP_PLL / Player Leave
		/// </summary>
		public InSimId Id;
		
		/// <summary>
		/// name of user who left game
		/// </summary>
		public byte[] UName;

		/// <summary>
		/// Keyname as defined in exe file
		/// </summary>
		public byte[] PName;   

		/// <summary>
		///   Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// spare Byte
		/// </summary>
		public byte Sp1;

		/// <summary>
		/// spare Byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// spare Byte
		/// </summary>
		public byte Sp3;
		
		/// <summary>
		/// Original Position
		/// </summary>
		public byte PlyNum;

		/// <summary>
		///  Connection + Players
		/// </summary>
		public byte Total;

		/// <summary>
		/// VerifyId
		/// </summary>
		public ushort VerifyId;
	}
}
