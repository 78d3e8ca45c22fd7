namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Where one car is and how it moves, as part of a multi-car info packet
	/// </summary>
	internal struct CompCar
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

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp3;

		/// <summary>
		/// position (1 metre = 65536)
		/// </summary>
		public Vec Pos;

		/// <summary>
		/// speed (32768 = 100 m/s)
		/// </summary>
		public ushort Speed;

		/// <summary>
		/// direction of car's motion : 0 = world y direction, 32768 = 180 deg
		/// </summary>
		public ushort Direction;

		/// <summary>
		/// direction of forward axis : 0 = world y direction, 32768 = 180 deg
		/// </summary>
		public ushort Heading;

		/// <summary>
		/// signed, rate of change of heading : (16384 = 360 deg/s)
		/// </summary>
		public short AngVel;
	}
}
