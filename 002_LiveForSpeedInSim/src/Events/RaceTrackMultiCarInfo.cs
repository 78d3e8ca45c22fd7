using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Where up to eight cars are and how they move.
	/// </summary>
	public class RaceTrackMultiCarInfo : IRaceTrackEvent
	{
		private RaceTrackNoAckMultiCarInfo packet;
		private CompCarInfo[] carInfo;

		internal RaceTrackMultiCarInfo(MsgRaceTrackNoAckMultiCarInfo msg)
		{
			packet = msg.Packet;
			// The packet holds the cars from FirstPly on, eight at most.
			carInfo = new CompCarInfo[Math.Max(0, Math.Min(packet.NumPlayers - packet.FirstPly, packet.Info.Length))];
			for (int i = 0; i < carInfo.Length; i++)
			{
				carInfo[i] = new CompCarInfo(packet.Info[i]);
			}
			log.Debug("RaceTrackMultiCarInfo event created");
		}

		/// <summary>
		/// Number of path nodes on the track.
		/// </summary>
		public int NumberOfNodes
		{
			get
			{
				return packet.NumNodes;
			}
		}

		/// <summary>
		/// The node of the finish line.
		/// </summary>
		public int FinishLine
		{
			get
			{
				return packet.FinishLine;
			}
		}

		/// <summary>
		/// Number of cars in the race.
		/// </summary>
		public int TotalNumberOfPlayers
		{
			get
			{
				return packet.NumPlayers;
			}
		}

		/// <summary>
		/// Index of the first car in CarInfo among all the cars.
		/// </summary>
		public int FirstPlayer
		{
			get
			{
				return packet.FirstPly;
			}
		}

		/// <summary>
		/// One entry for each car in this packet.
		/// </summary>
		public CompCarInfo[] CarInfo
		{
			get
			{
				return carInfo;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackMultiCarInfo));
	}
}
