using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Info About a Multiplayer Host
	/// </summary>
	internal struct InSimMulti
	{
		/// <summary>
		/// Multiplayer Info packet ID - this Must have value of IP_MULTI
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// Hosting now 
		/// </summary>
		public byte Host;

		/// <summary>
		/// ignore
		/// </summary>
		public byte Sp1;

		/// <summary>
		/// ignore
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// ignore
		/// </summary>
		public byte Sp3;

		/// <summary>
		/// name of host (if joining)
		/// </summary>
		public byte[] Name;
	}
}
