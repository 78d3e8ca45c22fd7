using LiveForSpeed.InSim.PacketInfo;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Common identifier interface for all messages
	/// </summary>
	internal interface IMessage
	{
		/// <summary>
		/// Get the Packet ID if the message.
		/// </summary>
		/// <returns>The message id</returns>
		InSimId GetId();	
	}
}
