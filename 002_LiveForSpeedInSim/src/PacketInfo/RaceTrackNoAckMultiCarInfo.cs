using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol MultiCarInfo
	/// </summary>
	internal struct RaceTrackNoAckMultiCarInfo
	{
		/// <summary>
		/// 29 MCI
		/// </summary>
		public InSimId Id;
		
		/// <summary>
		/// number of nodes
		/// </summary>
		public ushort NumNodes;

		/// <summary>
		/// finish line node
		/// </summary>
		public ushort FinishLine;

		/// <summary>
		/// number of players
		/// </summary>
		public byte NumPlayers;

		/// <summary>
		/// first player in this packet
		/// </summary>
		public byte FirstPly;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp3;

		/// <summary>
		/// array of eight CompCar structs
		/// </summary>
		public CompCar[] Info;
	}
}
