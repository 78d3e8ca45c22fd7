using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Weather Enumerator
	/// </summary>
	public enum Weather : byte
	{
		/// <summary>	
		/// 0 - fine/clear day
		///</summary>	
		Day = 0,
		
		/// <summary>	
		/// 1 - evening
		///</summary>	
		Evening = 1,

		/// <summary>	
		/// 2 - partly cloudy / dusk
		///</summary>	
		DuskOvercast = 2,
		
		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather3 = 3,

		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather4 = 4,

		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather5 = 5,

		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather6 = 6,

		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather7 = 7,

		/// <summary>	
		/// spare
		///</summary>	
		SpareWeather8 = 8
	}
}
