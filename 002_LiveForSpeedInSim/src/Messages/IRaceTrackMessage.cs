namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Server messages of the race tracking protocol; the reader also raises them through its
	/// shared RaceTrack event.
	/// </summary>
	internal interface IRaceTrackMessage : IServerMessage
	{
	}
}
