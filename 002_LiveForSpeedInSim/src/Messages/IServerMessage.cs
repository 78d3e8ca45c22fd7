namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Messages decoded from a datagram that the game sent.
	/// </summary>
	internal interface IServerMessage : IMessage
	{
	}
}
