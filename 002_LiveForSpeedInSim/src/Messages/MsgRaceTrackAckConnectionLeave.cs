using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Connection left (CNL)
	/// </summary>
	internal class MsgRaceTrackAckConnectionLeave : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckConnectionLeave packet = new RaceTrackAckConnectionLeave();

		/// <summary>
		/// UName 24, PName 24, ConnNum, Total, then the VerifyId at 54.
		/// </summary>
		public MsgRaceTrackAckConnectionLeave(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckConnectionLeave;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.PName = PacketReader.Bytes(message, ref iPos, 24);
			packet.ConnNum = message[iPos++];
			packet.Total = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckConnectionLeave Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckConnectionLeave));
	}
}
