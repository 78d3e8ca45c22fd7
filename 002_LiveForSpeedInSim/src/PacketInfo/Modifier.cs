using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// For SHIFT+U mode and target requests
	/// </summary>
	[Flags]
	internal enum Modifier  : byte
	{
		/// <summary>
		/// SHIFT+U function is using SHIFT
		/// </summary>
		Shift = 1,
		/// <summary>
		/// SHIFT+U function is using CTRL
		/// </summary>
		Ctrl = 2,
		/// <summary>
		/// spare
		/// </summary>
		SpareMod3 = 4,
		/// <summary>
		/// spare
		/// </summary>
		SpareMod4 = 8
	}
}
