using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// A Message out containing an entire message
	/// </summary>
	internal struct MsgOutPack
	{
		/// <summary>	
		/// 3 - MSG_OUT
		///</summary>	
		public InSimId Id;

		///<summary>
		/// Packet message
		///</summary>	
		public byte[] Msg;
	}
}
