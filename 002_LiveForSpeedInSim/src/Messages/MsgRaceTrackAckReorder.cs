using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Race order changed (REO)
	/// </summary>
	internal class MsgRaceTrackAckReorder : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckReOrder packet = new RaceTrackAckReOrder();

		/// <summary>
		/// 32 pairs of old position and unique id, a spare, NumPlayers, then the VerifyId at 70.
		/// </summary>
		public MsgRaceTrackAckReorder(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckReorder;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id

			packet.Info = new PosId[32];
			for (int i = 0; i < packet.Info.Length; i++)
			{
				packet.Info[i] = new PosId(message[iPos], message[iPos + 1]);
				iPos += 2;
			}

			packet.Sp0 = message[iPos++];
			packet.NumPlayers = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckReOrder Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckReorder));
	}
}
