/*
 * Marks messages that expose the VerifyId read from their packet.
 */
namespace LiveForSpeed.InSim.Messages
{
	internal interface IRequiresAckMessage
	{
		ushort VerifyId
		{
			get;
		}
	}
}
