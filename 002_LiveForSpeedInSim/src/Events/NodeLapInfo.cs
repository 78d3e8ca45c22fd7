using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Where one car is on the track.
	/// </summary>
	public class NodeLapInfo
	{
		private NodeLap nodeLap;

		internal NodeLapInfo(NodeLap nodeLap)
		{
			this.nodeLap = nodeLap;
		}

		/// <summary>
		/// The path node the car is at.
		/// </summary>
		public int Node
		{
			get
			{
				return nodeLap.Node;
			}
		}

		/// <summary>
		/// The lap the car is on.
		/// </summary>
		public int Lap
		{
			get
			{
				return nodeLap.Lap;
			}
		}

		/// <summary>
		/// The player's unique id.
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return nodeLap.UniqueId;
			}
		}

		/// <summary>
		/// Player's position in the race.
		/// </summary>
		public byte PlayerNumber
		{
			get
			{
				return nodeLap.PlyNum;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(NodeLapInfo));
	}
}
