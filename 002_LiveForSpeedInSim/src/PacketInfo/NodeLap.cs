namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Where one car is on the track, as part of a node/lap packet
	/// </summary>
	internal struct NodeLap
	{
		/// <summary>
		/// current path node
		/// </summary>
		public ushort Node;

		/// <summary>
		/// current lap
		/// </summary>
		public ushort Lap;

		/// <summary>
		/// Player Unique ID
		/// </summary>
		public byte UniqueId;

		/// <summary>
		/// Position in race
		/// </summary>
		public byte PlyNum;
	}
}
