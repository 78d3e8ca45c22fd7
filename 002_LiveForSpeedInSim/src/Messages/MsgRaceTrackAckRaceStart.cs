using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Race start (RST)
	/// </summary>
	internal class MsgRaceTrackAckRaceStart : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckRaceStart packet = new RaceTrackAckRaceStart();

		/// <summary>
		/// RaceLaps, QualMins, NumInRace, a spare, Track 6, Weather, Wind, two spares, then the VerifyId at 18.
		/// </summary>
		public MsgRaceTrackAckRaceStart(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckRaceStart;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.RaceLaps = message[iPos++];
			packet.QualMins = message[iPos++];
			packet.NumInRace = message[iPos++];
			packet.Spare = message[iPos++];
			packet.Track = PacketReader.Bytes(message, ref iPos, 6);
			packet.Weather = (Weather)message[iPos++];
			packet.Wind = (Wind)message[iPos++];
			packet.Sp0 = message[iPos++];
			packet.Sp1 = message[iPos++];
			packet.VerifyId = BitConverter.ToUInt16(message, iPos);
		}

		public RaceTrackAckRaceStart Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckRaceStart));
	}
}
