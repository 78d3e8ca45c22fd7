using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Vote
	/// (lfs Vote Action Enumerator)
	/// </summary>
	public enum Vote : byte
	{
		/// <summary>
		/// No voting or voting action
		/// </summary>
		None = 0,
		/// <summary>
		/// Vote to End race
		/// </summary>
		EndRace = 1,
		/// <summary>
		/// Vote to restart
		/// </summary>
		Restart = 2,
		/// <summary>
		/// Vote to Qualify
		/// </summary>
		Qualify = 3
	}
}
