/*
 * Parses one of three split time datagrams into a RaceTrackAckSplitTime packet, remembering which
 * split it was so the event can report it.
 */
using System;
using System.Net.Sockets;
using System.Xml;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	internal class MsgRaceTrackAckSplitTime : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckSplitTime packet = new RaceTrackAckSplitTime();
		int split;
		
		public MsgRaceTrackAckSplitTime(InSimId id, byte[] message, int splitNumber)
		{
			split = splitNumber;
			// Only 1 and 2 are tested; any other number, 0 included, is labelled as split 3.
			if (splitNumber==1)
			{
				packet.Id = PacketId.RaceTrackAckSplitTime1;
			}
			else if(splitNumber==2)
			{
				packet.Id = PacketId.RaceTrackAckSplitTime2;
			}
			else
			{
				packet.Id = PacketId.RaceTrackAckSplitTime3;
			}			
			
			int iPos = 4;	// initial index is 4 because first 4 bytes are the size and packet id
			
			// Layout after the 4-byte header: time bytes 4 to 7, PlyNum at 8, UniqueId at 9,
			// VerifyId at 10 and 11, so message needs 12 bytes.
			packet.Time.minutes = message[iPos++];
			packet.Time.seconds = message[iPos++];
			packet.Time.hundreds = message[iPos++];
			packet.Time.thousands = message[iPos++];
			
			packet.PlyNum = message[iPos++];			
			packet.UniqueId = message[iPos++];	
			
			packet.VerifyId = (ushort)BitConverter.ToInt16(message, iPos);		
		}
		
		public RaceTrackAckSplitTime Packet
		{
			get
			{
				return packet;
			}
		}

		public int Split
		{
			get
			{
				return split;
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
		
		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckSplitTime));
	}
}
