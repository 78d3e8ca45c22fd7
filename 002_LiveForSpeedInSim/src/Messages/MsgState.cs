using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Game state (STA)
	/// </summary>
	internal class MsgState : IServerMessage
	{
		StatePack packet = new StatePack();

		/// <summary>
		/// ReplaySpeed, Flags, then single bytes up to RaceLaps, two spares, Track 6, Weather and Wind.
		/// </summary>
		public MsgState(InSimId id, byte[] message)
		{
			packet.Id = PacketId.State;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.ReplaySpeed = BitConverter.ToSingle(message, iPos);
			iPos += 4;
			packet.Flags = (StateFlags)BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.InGameCam = (InGameCam)message[iPos++];
			packet.ViewPlayer = message[iPos++];
			packet.NumPlayers = message[iPos++];
			packet.NumConns = message[iPos++];
			packet.NumFinished = message[iPos++];
			packet.RaceInProgress = (RaceState)message[iPos++];
			packet.QualMins = message[iPos++];
			packet.RaceLaps = message[iPos++];
			packet.Spare2 = message[iPos++];
			packet.Spare3 = message[iPos++];
			packet.Track = PacketReader.Bytes(message, ref iPos, 6);
			packet.Weather = (Weather)message[iPos++];
			packet.Wind = (Wind)message[iPos++];
		}

		public StatePack Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgState));
	}
}
