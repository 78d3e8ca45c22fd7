using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Defines the interface for a packet object that serializes LFS data.
	/// </summary>
	internal interface IlfsSendPacket
	{
		/// <summary>
		/// Serialize this object to an array of bytes
		/// </summary>
		/// <returns>An array of bytes that contains the data</returns>
		byte[] GetBytes();
	}
}
