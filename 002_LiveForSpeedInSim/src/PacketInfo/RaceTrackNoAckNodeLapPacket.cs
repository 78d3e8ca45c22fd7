using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// Race Track Protocol Node Lap
	/// </summary>
	internal struct RaceTrackNoAckNodeLapPacket
	{
		/// <summary>
		/// 28 NLP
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
		/// spare byte
		/// </summary>
		public byte Sp1;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp2;

		/// <summary>
		/// spare byte
		/// </summary>
		public byte Sp3;

		/// <summary>
		/// array of eight NodeLap structs
		/// </summary>
		public NodeLap[] Info;
	}
}
