/*
 * Decodes an acknowledged race or qualifying result datagram into a RaceTrackAckResult, moving one
 * cursor from offset 4 through names, counters, flags and two times to the trailing VerifyId,
 * which is also exposed on its own for IRequiresAckMessage.
 */
using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Result of a race or qualifying (RES)
	/// </summary>
	internal class MsgRaceTrackAckResult : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckResult packet = new RaceTrackAckResult();

		/// <summary>
		/// Names and car, four spares, the counters, the flags, two times, the result numbers, then the VerifyId at 118.
		/// </summary>
		public MsgRaceTrackAckResult(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckResult;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.UName = PacketReader.Bytes(message, ref iPos, 24);
			packet.PName = PacketReader.Bytes(message, ref iPos, 24);
			packet.Plate = PacketReader.Bytes(message, ref iPos, 8);
			packet.CName = PacketReader.Bytes(message, ref iPos, 32);
			packet.Spare = PacketReader.Bytes(message, ref iPos, 4);
			// After the names, plate, car and spare, the cursor sits at 96 (4+24+24+8+32+4), where
			// three 16-bit words and the 16-bit flags follow.
			packet.Hours = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.SpareW = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.LapsDone = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.Flags = (PlayerFlags)BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.ConfirmFlags = (ConfirmFlags)message[iPos++];
			packet.NumStops = message[iPos++];
			packet.Type = (PlayerTypeFlags)message[iPos++];
			packet.UniqueId = message[iPos++];
			// Each time is four separate bytes, at 108 to 111 and 112 to 115, not one packed
			// integer.
			packet.TotalTime.minutes = message[iPos++];
			packet.TotalTime.seconds = message[iPos++];
			packet.TotalTime.hundreds = message[iPos++];
			packet.TotalTime.thousands = message[iPos++];
			packet.BestLap.minutes = message[iPos++];
			packet.BestLap.seconds = message[iPos++];
			packet.BestLap.hundreds = message[iPos++];
			packet.BestLap.thousands = message[iPos++];
			packet.ResultNum = message[iPos++];
			packet.NumResults = message[iPos++];
			// The cursor reaches 118 here, after ResultNum at 116 and NumResults at 117.
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckResult Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckResult));
	}
}
