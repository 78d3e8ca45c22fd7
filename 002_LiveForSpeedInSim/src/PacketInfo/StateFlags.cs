using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Game State Flags
	/// </summary>
	[Flags]
	internal enum StateFlags :ushort
	{
		/// <summary>
		/// In game (or MPR)	type ISS_GAME
		/// </summary>
		Game = 1,

		/// <summary>
		/// In SPR	type ISS_REPLAY
		/// </summary>
		Replay = 2,

		/// <summary>
		/// Paused	type ISS_PAUSED
		/// </summary>
		Paused = 4,

		/// <summary>
		/// Shift+U mode	type ISS_SHIFTU
		/// </summary>
		ShiftU = 8,

		/// <summary>
		/// In free view	type ISS_SHIFTU_HIGH
		/// </summary>
		ShiftUHigh = 16,

		/// <summary>
		/// In FOLLOW mode	type ISS_SHIFTU_FOLLOW
		/// </summary>
		ShiftUFollow = 32,

		/// <summary>
		/// Shift+U buttons hidden	type ISS_SHIFTU_NO_OPT
		/// </summary>
		ShiftUNoOpt = 64,

		/// <summary>
		/// Showing 2D display	type ISS_SHOW_2D
		/// </summary>
		Show2D = 128,

		/// <summary>
		/// Entry screen	type ISS_FRONT_END
		/// </summary>
		FrontEnd = 256,

		/// <summary>
		/// Multiplayer mode	type ISS_MULTI
		/// </summary>
		Multiplayer = 512,

		/// <summary>
		/// Multiplayer speedup option	type ISS_MPSPEEDUP
		/// </summary>
		MultiplayerSpeedOption = 1024,

		/// <summary>
		/// LFS is running in a window
		/// </summary>
		Windowed = 2048,

		/// <summary>
		/// Sound is switched off
		/// </summary>
		MuteSound = 4096,

		/// <summary>
		/// InSim Info Packet Recieved for Connection and View overriden
		/// </summary>
		ViewOverride = 8192
	}
}
