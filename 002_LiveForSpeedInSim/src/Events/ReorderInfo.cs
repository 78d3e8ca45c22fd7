using LiveForSpeed.InSim;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Contains information about the order of the race.
	/// </summary>
	public class ReorderInfo 
	{
		PosId posId;

		/// <summary>
		/// Copies the PosId struct by value, so later changes to the packet array do not affect
		/// this object.
		/// </summary>
		internal ReorderInfo(PosId posId)
		{
			this.posId = posId;
		}

		/// <summary>
		/// Position in race - starting with 0 for the leader and incrementing by 1 for each player
		/// </summary>
		public byte OldPosition
		{
			get
			{
				return posId.OldPos;
			}
		}

		/// <summary>
		/// Players' unique id
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return posId.UniqueId;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(ReorderInfo));

	}
}
