namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// A vote proposed by a connection
	/// </summary>
	internal struct InSimVote
	{
		/// <summary>
		/// Vote notify packet ID - VTN
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// connection that proposed the vote, 0 = host
		/// </summary>
		public byte Conn;

		/// <summary>
		/// the vote proposed
		/// </summary>
		public Vote Type;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp3;
	}
}
