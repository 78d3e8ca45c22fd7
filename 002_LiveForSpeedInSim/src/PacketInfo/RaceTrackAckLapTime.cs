using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Lap Time
	/// </summary>
	internal struct RaceTrackAckLapTime
	{
		/// <summary>
		/// 18 PairIt / ISP_LAP / LapTime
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
		///For '5.04' version."xId charModelname"
		/// </summary>
		public byte[] CName;

		/// <summary>
		/// Lap Time
		/// </summary>
		public MSHT Time;

		/// <summary>
		/// Connections Position in Race
		/// </summary>
		public byte PlyNum;

		/// <summary>
		/// Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// VerifyId
		/// </summary>
		public ushort VerifyId;
	}
}
