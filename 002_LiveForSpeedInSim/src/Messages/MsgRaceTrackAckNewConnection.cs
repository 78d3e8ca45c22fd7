using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// New connection (NCN)
	/// </summary>
	internal class MsgRaceTrackAckNewConnection : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckNewConnection packet = new RaceTrackAckNewConnection();

		/// <summary>
		/// UName 24, PName 24, Admin, three spares, ConnNum, Total, then the VerifyId at 58.
		/// </summary>
		public MsgRaceTrackAckNewConnection(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckNewConnection;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.PName = PacketReader.Bytes(message, ref iPos, 24);
			packet.Admin = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];
			packet.ConnNum = message[iPos++];
			packet.Total = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckNewConnection Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckNewConnection));
	}
}
