using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Player Pitted
	/// </summary>
	internal struct RaceTrackAckPlayerPits
	{
		/// <summary>
		/// 21 PairIt / ISP_PIT / PlayerPits
		/// </summary>
		public InSimId Id;
	
		/// <summary>
		/// name of user
		/// </summary>
		public byte[] UName;

		/// <summary>
		///Keyname as defined in exe file
		/// </summary>
		public byte[] PName;

		/// <summary>
		/// User who went in to the pits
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
		/// Position in Race of user
		/// </summary>
		public byte PlyNum;

		/// <summary>
		/// No. connections + players
		/// </summary>
		public byte Total;
		
		/// <summary>
		/// ushort - VerifyId that you can save - not needed for later acknowledgments or error corrections
		/// </summary>
		public ushort VerifyId;
	}
}
