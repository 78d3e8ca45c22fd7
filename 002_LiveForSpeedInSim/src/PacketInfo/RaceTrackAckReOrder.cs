using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Re Order
	/// </summary>
	internal struct RaceTrackAckReOrder
	{
		/// <summary>
		/// 32 PairIt / ISP_REO / ReOrder
		/// </summary>
		public InSimId Id;
			
		/// <summary>
		/// Old Order of people
		/// </summary>
		public PosId[] Info;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp0;

		/// <summary>
		/// How many people
		/// </summary>
		public byte NumPlayers;
			
		/// <summary>
		/// VerifyId
		/// </summary>
		public ushort VerifyId;
	}	
}
