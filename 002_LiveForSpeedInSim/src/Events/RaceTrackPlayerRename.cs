using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// A player changed name or plate.
	/// </summary>
	public class RaceTrackPlayerRename : IRaceTrackEvent
	{
		private RaceTrackAckPlayerRename packet;
		private string userName;
		private string oldName;
		private string newName;
		private string plate;

		internal RaceTrackPlayerRename(MsgRaceTrackAckPlayerRename msg)
		{
			packet = msg.Packet;
			userName = Byte2String.GetString(packet.UName);
			oldName = Byte2String.GetString(packet.OldName);
			newName = Byte2String.GetString(packet.NewName);
			plate = Byte2String.GetString(packet.Plate);
			log.Debug("RaceTrackPlayerRename event created");
		}

		/// <summary>
		/// The LFS Username.
		/// </summary>
		public string Username
		{
			get
			{
				return userName;
			}
		}

		/// <summary>
		/// The driver's name before.
		/// </summary>
		public string OldName
		{
			get
			{
				return oldName;
			}
		}

		/// <summary>
		/// The driver's name now.
		/// </summary>
		public string NewName
		{
			get
			{
				return newName;
			}
		}

		/// <summary>
		/// The number plate.
		/// </summary>
		public string Plate
		{
			get
			{
				return plate;
			}
		}

		/// <summary>
		/// The player's unique id.
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return packet.UniqueId;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(RaceTrackPlayerRename));
	}
}
