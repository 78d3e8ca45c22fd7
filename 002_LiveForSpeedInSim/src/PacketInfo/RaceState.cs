using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race In Progress Enumerator
	/// </summary>
	public enum RaceState : byte
	{
		/// <summary>	
		/// 0 - no race        
		///</summary>	
		NoRace = 0,

		/// <summary>	
		/// 1 - race        
		///</summary>	
		Race = 1,

		/// <summary>	
		/// 2 - qualifying
		///</summary>	
		Qualifying = 2,

		/// <summary>	
		/// spareQ
		///</summary>	
		SpareRace3 = 3,
		
		/// <summary>	
		///spareQ
		///</summary>	
		SpareRace4 = 4,

		/// <summary>	
		///spareQ
		///</summary>	
		SpareRace5 = 5,

		/// <summary>	
		///spareQ
		///</summary>	
		SpareRace6 = 6,

		/// <summary>	
		///spareQ
		///</summary>	
		SpareRace7 = 7,

		/// <summary>	
		///spareQ
		///</summary>	
		SpareRace8 = 8
	}
}
