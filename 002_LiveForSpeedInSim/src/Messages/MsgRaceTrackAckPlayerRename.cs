using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Player renamed (CPR)
	/// </summary>
	internal class MsgRaceTrackAckPlayerRename : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckPlayerRename packet = new RaceTrackAckPlayerRename();

		/// <summary>
		/// UName 24, OldName 24, NewName 24, Plate 8, UniqueId, a spare, then the VerifyId at 86.
		/// </summary>
		public MsgRaceTrackAckPlayerRename(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckPlayerRename;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.OldName = PacketReader.Bytes(message, ref iPos, 24);
			packet.NewName = PacketReader.Bytes(message, ref iPos, 24);
			packet.Plate = PacketReader.Bytes(message, ref iPos, 8);
			packet.UniqueId = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckPlayerRename Packet
		{
			get
			{
				return packet;
			}
		}

		public InSimId GetId()
		{
			return packet.Id;
		}

		public ushort VerifyId
		{
			get
			{
				return packet.VerifyId;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckPlayerRename));
	}
}
