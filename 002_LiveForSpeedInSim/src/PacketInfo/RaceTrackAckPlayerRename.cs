using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Player Rename
	/// </summary>
	internal struct RaceTrackAckPlayerRename
	{
		/// <summary>
		/// 20 PairIt / ISP_PRN / PlayerRename
		/// </summary>
		public InSimId Id;
	
		/// <summary>
		/// name of user - can be the F2 login name or
		/// registered name for S2 version
		/// </summary>
		public byte[] UName;

		/// <summary>
		/// Keyname as defined in exe file
		/// </summary>
		public byte[]OldName;

		/// <summary>
		/// Keyname as defined in exe file
		/// </summary>
		public byte[] NewName;

		/// <summary>
		/// Number Plate - NO ZERO AT END!
		/// </summary>
		public byte[]Plate;

		/// <summary>
		/// User with Updated Name
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// Spare byte
		/// </summary>
		public byte Sp1;

		/// <summary>
		///  VerifyId that you can save - 
		///	not needed for later acknowledgments or error corrections
		/// </summary>
		public ushort VerifyId;
	}
}
