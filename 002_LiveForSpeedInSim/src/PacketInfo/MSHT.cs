using System;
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

		/// <summary>
		/// The time as the split time event reads it: hundreds*10 + thousands milliseconds.
		/// </summary>
		public TimeSpan ToTimeSpan()
		{
			return new TimeSpan(0, 0, minutes, seconds, hundreds * 10 + thousands);
		}

	}
}
