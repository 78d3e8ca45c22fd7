using System;
using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Host LFS and ProductID
	/// </summary>
	internal struct InSimVersion
	{
		/// <summary>
		/// Version Info packet ID - this Must have value of IP_VER
		/// </summary>
		public InSimId Id;
		
		/// <summary>
		/// LFS version - e.g. "2W"
		/// </summary>
		public byte[] Version;

		/// <summary>
		/// DEMO or S1
		/// </summary>
		public byte[] Product;

		/// <summary>
		/// 256 x major version; minor version is the LFS release * /* X - e.g. X of 256 is "1" for release 6B * /* Z - e.g. version will read "6B1"
		/// </summary>
		public ushort InSimVer;
	}
}
