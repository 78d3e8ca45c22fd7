using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Node and lap of each car (NLP); never acknowledged
	/// </summary>
	internal class MsgRaceTrackNoAckNodeLap : IRaceTrackMessage
	{
		RaceTrackNoAckNodeLapPacket packet = new RaceTrackNoAckNodeLapPacket();

		/// <summary>
		/// NumNodes, FinishLine, NumPlayers, three spares, then eight NodeLap entries of 6 bytes.
		/// </summary>
		public MsgRaceTrackNoAckNodeLap(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackNoAckNodeLap;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id

			packet.NumNodes = BitConverter.ToUInt16(message, iPos);
			packet.FinishLine = BitConverter.ToUInt16(message, iPos + 2);
			iPos += 4;
			packet.NumPlayers = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];

			packet.Info = new NodeLap[8];
			for (int i = 0; i < packet.Info.Length; i++)
			{
				packet.Info[i].Node = BitConverter.ToUInt16(message, iPos);
				packet.Info[i].Lap = BitConverter.ToUInt16(message, iPos + 2);
				packet.Info[i].UniqueId = message[iPos + 4];
				packet.Info[i].PlyNum = message[iPos + 5];
				iPos += 6;
			}
		}

		public RaceTrackNoAckNodeLapPacket Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackNoAckNodeLap));
	}
}
