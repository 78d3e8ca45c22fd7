using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	///  Race Track Protocol Driver has quit
	/// </summary>
	internal struct RaceTrackAckConnectionLeave
	{
		/// <summary>
		/// 16 PairIt / ISP_CNL / ConnectionLeave
		/// </summary>
		public InSimId Id;

		/// <summary>
		///name of user who left game 
		/// </summary>
		public byte[] UName;

		/// <summary>
		/// Keyname as defined in exe file
		/// </summary>
		public byte[] PName;

		/// <summary>
		/// Original Position
		/// </summary>
		public byte ConnNum;

		/// <summary>
		///   Number of Connection + Players
		/// </summary>
		public byte Total;

		/// <summary>
		/// VerifyId
		/// </summary>
		public ushort VerifyId;
	}
}
