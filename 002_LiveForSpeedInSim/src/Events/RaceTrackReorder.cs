/*
 * Wraps a received reorder packet as a public event, turning each of its first NumPlayers position
 * entries into a ReorderInfo that OrderInfo exposes.
 */
using System;


using LiveForSpeed.InSim.EventHandlers;
using LiveForSpeed.InSim.PacketInfo;
using LiveForSpeed.InSim.Messages;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Information about order of finish.
	/// </summary>
	public class RaceTrackReorder : IRaceTrackEvent
	{
		RaceTrackAckReOrder packet;
		ReorderInfo[] positions;		

		internal RaceTrackReorder(MsgRaceTrackAckReorder msg)
		{
			packet = msg.Packet;
			positions = new ReorderInfo[packet.NumPlayers];

			// Info must hold at least NumPlayers entries or this loop throws; a count of zero
			// leaves an empty array.
			for (int i=0; i<packet.NumPlayers; i++)
			{
				positions[i] = new ReorderInfo(packet.Info[i]);
			}
			log.Debug ("RaceTrackReorder event created");
		}		
		
		/// <summary>
		/// Array containing race order information.
		/// </summary>
		public ReorderInfo[] OrderInfo
		{
			get
			{
				return positions;
			}
		}
		
		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackReorder));

	}
}
