using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Three dimensional integer vector
	/// </summary>
	internal struct Vec
	{
		/// <summary>
		/// X coordinate
		/// </summary>
		public int X;

		/// <summary>
		/// Y coordinate
		/// </summary>
		public int Y;

		/// <summary>
		/// Z coordinate
		/// </summary>
		public int Z;
	}
}
