using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Encode time value
	/// </summary>
	internal struct MSHT
	{
		/// <summary>
		/// Minutes
		/// </summary>
		public byte minutes;

		/// <summary>
		/// Seconds
		/// </summary>
		public byte seconds;
		
		/// <summary>
		/// Hundreds
		/// </summary>
		public byte hundreds;
		
		/// <summary>
		/// Thousands
		/// </summary>
		public byte thousands;

	}
}
