using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Confirmation Flags
	/// </summary>
	[Flags]
	internal enum ConfirmFlags : byte
	{
		/// <summary>	
		/// 0 - driver was mentioned in a message
		/// </summary>
		Mentioned = 1,

		/// <summary> 
		/// 1 - confirmed
		/// </summary>
		Confirmed = 2,

		/// <summary>
		/// 2 - adjust: drive through
		/// </summary>
		Penalty_DriveThrough = 4,

		/// <summary>
		/// 3 - adjust: stop and go
		/// </summary>
        Penalty_StopAndGo = 8,

		/// <summary>
		/// 4 - adjust: 30 second penalty
		/// </summary>
		Penalty_30 = 16,

		/// <summary> 
		///5 - adjust: 45 second penalty
		///</summary>
		Penalty_45 = 32,

		/// <summary>
		/// 6 - didn't pit when should, if flag not set driver did not pit
		/// </summary>		
		DidNotPit = 64    
	}
}
