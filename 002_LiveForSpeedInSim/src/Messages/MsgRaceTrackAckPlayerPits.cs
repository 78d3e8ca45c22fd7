using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Player went to the pits (PLP)
	/// </summary>
	internal class MsgRaceTrackAckPlayerPits : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckPlayerPits packet = new RaceTrackAckPlayerPits();

		/// <summary>
		/// UName 24, PName 24, UniqueId, three spares, PlyNum, Total, then the VerifyId at 58.
		/// </summary>
		public MsgRaceTrackAckPlayerPits(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckPlayerPits;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.PName = PacketReader.Bytes(message, ref iPos, 24);
			packet.UniqueId = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];
			packet.PlyNum = message[iPos++];
			packet.Total = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckPlayerPits Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckPlayerPits));
	}
}
