using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// InSim Flags that can be set in an InSim Init Packet
	/// lfsInitFlags Enumerator
	/// </summary>
	[Flags]
	internal enum InSimInitFlags : byte
	{
		/// <summary>
		/// Use ISP_RST, ISP_LAP, ISP_SPX
		/// </summary>
		RaceTracking = 1,

		/// <summary>
		///	Always accept by WINSOCK_DGRAM but could get lost
		/// </summary>
		Guarantee = 2,

		/// <summary>
		/// Separate messages from host/user with a flag
		/// </summary>
		SplitMessage = 4,

		/// <summary>
		/// No warnings on autoexec.cfg group loading etc
		///</summary>
		NoWarnings = 8,

		/// <summary>
		/// Send ISP_NLP or ISP_MCI periodically
		///</summary>
		KeepAlive = 16,

		/// <summary>
		///  Suppress ISP_NLP, turn ISP_MCI on
		///</summary>
		MciNotNlp = 32
	}
}
