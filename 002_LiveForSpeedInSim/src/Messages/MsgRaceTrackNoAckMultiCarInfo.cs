/*
 * Decodes an unacknowledged multi-car datagram into a RaceTrackNoAckMultiCarInfo: a header at
 * offsets 4 to 11, then eight 28-byte car records, each read at fixed offsets from a cursor that
 * advances one record at a time. All eight records are read whatever NumPlayers holds.
 */
using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Position and motion of up to eight cars (MCI); never acknowledged
	/// </summary>
	internal class MsgRaceTrackNoAckMultiCarInfo : IRaceTrackMessage
	{
		RaceTrackNoAckMultiCarInfo packet = new RaceTrackNoAckMultiCarInfo();

		/// <summary>
		/// NumNodes, FinishLine, NumPlayers, FirstPly, two spares, then eight CompCar entries of 28
		/// bytes.
		/// </summary>
		public MsgRaceTrackNoAckMultiCarInfo(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackNoAckMultiCarInfo;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id

			// NumNodes and FinishLine are read at 4 and 6, then the cursor moves by 4 to the
			// single-byte fields at 8 to 11.
			packet.NumNodes = BitConverter.ToUInt16(message, iPos);
			packet.FinishLine = BitConverter.ToUInt16(message, iPos + 2);
			iPos += 4;
			packet.NumPlayers = message[iPos++];
			packet.FirstPly = message[iPos++];
			packet.Sp2 = message[iPos++];
			packet.Sp3 = message[iPos++];

			// Record i spans 12 + 28*i to 12 + 28*i + 27; for i = 2 that starts at 68, with Pos.X
			// at 76 and AngVel, the only signed 16-bit field, at 94. The packet needs 12 + 8*28 =
			// 236 bytes, or BitConverter throws.
			packet.Info = new CompCar[8];
			for (int i = 0; i < packet.Info.Length; i++)
			{
				packet.Info[i].Node = BitConverter.ToUInt16(message, iPos);
				packet.Info[i].Lap = BitConverter.ToUInt16(message, iPos + 2);
				packet.Info[i].UniqueId = message[iPos + 4];
				packet.Info[i].PlyNum = message[iPos + 5];
				packet.Info[i].Sp2 = message[iPos + 6];
				packet.Info[i].Sp3 = message[iPos + 7];
				packet.Info[i].Pos.X = BitConverter.ToInt32(message, iPos + 8);
				packet.Info[i].Pos.Y = BitConverter.ToInt32(message, iPos + 12);
				packet.Info[i].Pos.Z = BitConverter.ToInt32(message, iPos + 16);
				packet.Info[i].Speed = BitConverter.ToUInt16(message, iPos + 20);
				packet.Info[i].Direction = BitConverter.ToUInt16(message, iPos + 22);
				packet.Info[i].Heading = BitConverter.ToUInt16(message, iPos + 24);
				packet.Info[i].AngVel = BitConverter.ToInt16(message, iPos + 26);
				iPos += 28;
			}
		}

		public RaceTrackNoAckMultiCarInfo Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackNoAckMultiCarInfo));
	}
}
