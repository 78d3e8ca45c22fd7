using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol New Person joining </summary>
	internal struct RaceTrackAckNewConnection
	{
		/// <summary>
		///15 PairIt / ISP_NCN / NewConnection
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
		/// admin flag for new user
		/// </summary>
		public byte Admin;

		/// <summary>
		///  spare Byte
		/// </summary>
		public byte Sp1;

		/// <summary>
		///  spare Byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		///  spare Byte
		/// </summary>
		public byte Sp3;

		/// <summary>
		/// New person join position
		/// </summary>
		public byte ConnNum;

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
