using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// OutGauge Flags
	/// </summary>
	[Flags]
	internal enum OutGaugeFlags :ushort
	{
		///<summary>
		/// OG_SHIFTLIGHT =1
		///</summary>	
		OG_SHIFTLIGHT = 1,

		///<summary>
		/// OG_FULLBEAM =2
		///</summary>	
		OG_FULLBEAM = 2,

		///<summary>
		/// OG_HANDBRAKE =4
		///</summary>	
		OG_HANDBRAKE = 4,

		///<summary>
		/// OG_PITSPEED =8
		///</summary>	
		OG_PITSPEED = 8,

		///<summary>
		/// OG_TC =16
		///</summary>
		OG_TC = 16,
		
		///<summary>
		/// OG_HEADLIGHTS =32
		///</summary>	
		OG_HEADLIGHTS = 32,
		
		///<summary>
		/// OG_SIGNAL_L =64
		///</summary>	
		OG_SIGNAL_L = 64,

		///<summary>
		/// OG_SIGNAL_R =128
		///</summary>	
		OG_SIGNAL_R = 128,

		///<summary>
		/// OG_REDLINE =256
		///</summary>	
		OG_REDLINE = 256,

		///<summary>
		/// OG_OILWARN =512
		///</summary>	
		OG_OILWARN = 512,

		///<summary>
		/// OG_1 =1024
		///</summary>	
		OG_1 = 1024,

		///<summary>
		/// OG_2 =2048
		///</summary>	
		OG_2 = 2048,

		///<summary>
		/// OG_3 =4096
		///</summary>	
		OG_3 = 4096,

		///<summary>
		/// OG_4 =8192
		///</summary>	
		OG_4 = 8192,
		
		///<summary>
		/// OG_KM =16384
		///</summary>	
		OG_KM = 16384,

		///<summary>
		/// OG_BAR =32768
		///</summary>	
		OG_BAR = 32768
	}
}
