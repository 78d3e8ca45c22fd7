namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Every event of the race tracking protocol, as raised through RaceTrackEvent.
	/// </summary>
	public interface IRaceTrackEvent
	{
	}
}
