namespace LiveForSpeed.InSim
{
	/// <summary>
	/// Race track type
	/// </summary>
	public enum RaceTrackType
	{
		/// <summary>
		/// Not Tracking
		/// </summary>
		NoTracking = 0,
		/// <summary>
		/// NodeLap Tracking
		/// </summary>
		NodeLapTracking = 1,
		/// <summary>
		/// MCI Tracking
		/// </summary>
		MultiCarTracking = 2,
        }
}
