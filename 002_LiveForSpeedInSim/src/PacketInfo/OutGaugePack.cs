using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// OutGauge Data Structure
	/// </summary>
	internal struct OutGaugePack
	{
		///<summary>
		/// time - type "Time (ms)" +ve = in game, -ve = in pits
		///</summary>	
		public UInt32 Time;

		///<summary>
		/// car name
		///</summary>	
		public Byte[] Car;

		///<summary>
		/// OutGaugeFlags
		///</summary>	
		public OutGaugeFlags Flags;

		///<summary>
		/// 0=R, 1=N, 2=1, 3=2 etc...
		///</summary>
		public Byte Gear;

		///<summary>
		/// alignment
		///</summary>
		public Byte SpareB;

		///<summary>
		/// Speed (m/s)	type Speed (m/s)
		///</summary>
		public Single Speed;

		///<summary>
		/// RPM type RPM (e.g. 3560.5)
		///</summary>
		public Single RPM;

		///<summary>
		/// Turbo (BAR)	type BAR (-1 to 30) if supported
		///</summary>
		public Single Turbo;

		///<summary>
		/// EngTemp (C) type C (-273 to 1e12) or ( +-3e38 )
		///</summary>
		public Single EngTemp;

		///<summary>
		/// Fuel type Fuel (0 to 1)
		///</summary>
		public Single Fuel;

		///<summary>
		/// OilPress 	type Bar (0 to 10)
		///</summary>
		public Single OilPress;

		///<summary>
		/// OilTemp	type C(-273 to 1e12) or ( +-3e38 )
		///</summary>
		public Single Spare1;

		///<summary>
		/// Dashlights	type unsigned
		///</summary>
		public Single Spare2;

		///<summary>
		/// ShowLights type unsigned
		///</summary>
		public Single Spare3;

		///<summary>
		/// Throttle 	type 0 (off) to 1 (max)
		///</summary>
		public Single Throttle;

		///<summary>
		/// Brake type 0 (off) to 1 (max)
		///</summary>
		public Single Brake;

		///<summary>
		/// Clutch type 0 (off) to 1 (max)
		///</summary>
		public Single Clutch;

		///<summary>
		/// Display1 	type string (in car's language, 15 bytes max, total 16 with a zero on the end
		///</summary>
		public Byte[] Display1;

		///<summary>
		/// Display2 	type string (in car's language, 15 bytes max, total 16 with a zero on the end
		///</summary>
		public Byte[] Display2;
	}
}
