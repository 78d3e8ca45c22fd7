using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Where each car in the race is on the track.
	/// </summary>
	public class RaceTrackNodeLap : IRaceTrackEvent
	{
		private RaceTrackNoAckNodeLapPacket packet;
		private NodeLapInfo[] lapInfo;

		internal RaceTrackNodeLap(MsgRaceTrackNoAckNodeLap msg)
		{
			packet = msg.Packet;
			// Only the first NumPlayers entries are used; the packet holds eight.
			lapInfo = new NodeLapInfo[Math.Min((int)packet.NumPlayers, packet.Info.Length)];
			for (int i = 0; i < lapInfo.Length; i++)
			{
				lapInfo[i] = new NodeLapInfo(packet.Info[i]);
			}
			log.Debug("RaceTrackNodeLap event created");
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
		/// Number of cars in LapInfo.
		/// </summary>
		public int TotalNumberOfPlayers
		{
			get
			{
				return lapInfo.Length;
			}
		}

		/// <summary>
		/// One entry for each car.
		/// </summary>
		public NodeLapInfo[] LapInfo
		{
			get
			{
				return lapInfo;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackNodeLap));
	}
}
