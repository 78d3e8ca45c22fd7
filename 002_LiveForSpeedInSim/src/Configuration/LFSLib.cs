namespace LiveForSpeed.InSim.Configuration
{
	/// <summary>
	/// Settings of an InSimHandler: where the game is reached and how InSim runs.
	/// </summary>
	public class LFSLib
	{
		/// <summary>
		/// Where the game is reached.
		/// </summary>
		public Host Host { get; set; }

		/// <summary>
		/// Where the game's replies come back, and what it is asked to send.
		/// </summary>
		public InSim InSim { get; set; }
	}

	/// <summary>
	/// The game's address and InSim port.
	/// </summary>
	public class Host
	{
		public string Address { get; set; }

		public int Port { get; set; }
	}

	/// <summary>
	/// InSim options, sent to the game in the init packet.
	/// </summary>
	public class InSim
	{
		/// <summary>
		/// Local port the game sends its replies to.
		/// </summary>
		public int Port { get; set; }

		/// <summary>
		/// Acknowledge every packet that carries a VerifyId.
		/// </summary>
		public bool GuaranteedDelivery { get; set; }

		public RaceTrackType RaceTrackType { get; set; }

		/// <summary>
		/// Milliseconds between node/lap or multi-car packets.
		/// </summary>
		public int TrackingInterval { get; set; }

		public bool UseKeepAlives { get; set; }

		public bool UseSplitMessages { get; set; }

		public bool WarningsOff { get; set; }
	}
}
