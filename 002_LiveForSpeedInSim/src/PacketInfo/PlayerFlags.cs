using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// PlayerFlags is a bitwise combination of these values attached to the lap flag: FLG_ & PIF_
	/// </summary>
	[Flags]
	internal enum PlayerFlags :ushort
	{
		/// <summary>
		///GameFlags
		///</summary>	
		SwapSide = 1,

		///<summary>
		///GameFlags	type FLG_GEARCUT
		///</summary>	
		GearChangeCut = 2,

		///<summary>
		///GameFlags	type FLG_GEARBLIP
		///</summary>	
		GearChangeBlip = 4,

		///<summary>
		///GameFlags	type FLG_GEARSAFE
		///</summary>
		AutoGears = 8,

		///<summary>
		///GameFlags	type PIF_RES_0
		///</summary>
		Reversed1 = 16,

		///<summary>
		///GameFlags	type PIF_RES_1
		///</summary>
		OldMouse = 32,

		///<summary>
		///GameFlags	type  PIF_AUTOBRAKE 
		///</summary>
		HelpBrake = 64,

		///<summary>
		///GameFlags	type PIF_RES_2
		///</summary>
		HelpThrottle = 128,

		///<summary>
		///GameFlags	type PIF_RES_3
		///</summary>
		Reserved2 = 256,

		///<summary>
		///GameFlags	type PIF_AUTOCLUTCH
		///</summary>
		Autoclutch = 512,

		///<summary>
		///GameFlags	type PIF_MOUSE  
		///</summary>
		Mouse = 1024,
		///<summary>
		///GameFlags	type PIF_KB_NO_HELP
		///</summary>
		KeyboardNoHelp = 2048,

		///<summary>
		///GameFlags	type PIF_KB_STABILISED
		///</summary>
		KeyboardStabilized = 4096,
	}	
}
