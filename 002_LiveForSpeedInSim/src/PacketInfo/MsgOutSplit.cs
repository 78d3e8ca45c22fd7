using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// A Split Message containing an entire message
	/// </summary>
	internal struct MsgOutSplit
	{
		///<summary>	
		/// 3 - ISP_SPLIT
        ///</summary>	
		public InSimId Id;

		///<summary>
		/// username of the originator
		///</summary>	
		public byte[] UName;

		///<summary>
		/// PlayerName (driver name) of the originator
		///</summary>	
		public byte[] PName;

		///<summary>
		/// Packet message
		///</summary>	
		public byte[] Msg;
	}
}
