using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Vehicle specific player flags indicating gender and whether the player is AI
	/// </summary>
	[Flags]
	internal enum PlayerTypeFlags : byte
	{
		/// <summary>	
		/// 0 - driver is female
		///</summary>	
		Female = 1,
		
		/// <summary>
		/// 1 - is AI driver
		///</summary>	
    AI = 2,
	}
}
