namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Camera position and view
	/// </summary>
	internal struct CameraPositionPack
	{
		/// <summary>
		/// Camera position packet ID - CPP
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// position vector
		/// </summary>
		public Vec Pos;

		/// <summary>
		/// heading - 0 points along Y axis
		/// </summary>
		public ushort Heading;

		/// <summary>
		/// pitch - 0 means looking at horizon
		/// </summary>
		public ushort Pitch;

		/// <summary>
		/// roll - 0 means no roll
		/// </summary>
		public ushort Roll;

		/// <summary>
		/// unique id of viewed player (0 = none)
		/// </summary>
		public byte ViewPlayer;

		/// <summary>
		/// selected camera view
		/// </summary>
		public InGameCam InGameCam;

		/// <summary>
		/// field of view in degrees
		/// </summary>
		public float FOV;

		/// <summary>
		/// time to get there (0 means instant)
		/// </summary>
		public ushort Time;

		/// <summary>
		/// state flags
		/// </summary>
		public ushort Flags;
	}
}
