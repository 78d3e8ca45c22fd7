using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Split Time
	/// </summary>
	internal struct RaceTrackAckSplitTime
	{
		/// <summary>
		/// 24 PairIt / ISP_SPX / SplitTimeX
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// Split Time for player
		/// </summary>
		public MSHT Time;
		
		/// <summary>
		///  Position in Race
		/// </summary>
		public byte PlyNum;
		
		/// <summary>
		/// Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// ushort - VerifyId that you can save - 
		/// not needed for later acknowledgments or 
		/// error corrections
		/// </summary>
		public ushort VerifyId;
	}
}
