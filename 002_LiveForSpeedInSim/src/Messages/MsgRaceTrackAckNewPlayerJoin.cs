/*
 * Parses a received new player datagram into a RaceTrackAckNewPlayerJoin packet, copying the name,
 * plate and car fields and then the flag and id bytes at fixed offsets from 4.
 */
using System;
using System.Net.Sockets;
using System.Xml;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	internal class MsgRaceTrackAckNewPlayerJoin : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckNewPlayerJoin packet = new RaceTrackAckNewPlayerJoin();
		
		public MsgRaceTrackAckNewPlayerJoin(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckNewPlayerJoin;		
			int iPos = 4;	// initial index is 4 because first 4 bytes are the size and packet id
			int len;
			
			len = 24;			
			packet.UName = new byte[len];
			Array.Copy(message,iPos,packet.UName,0,len);
			iPos+=len;

			packet.PName = new byte[len];
			Array.Copy(message,iPos,packet.PName,0,len);
			iPos+=len;
			
			// Plate is 8 bytes at offsets 52 to 59, after two 24-byte names.
			len = 8;			
			packet.Plate = new byte[len];
			Array.Copy(message,iPos,packet.Plate,0,len);
			iPos+=len;
			
			len = 32;
			packet.CName = new byte[len];
			Array.Copy(message,iPos,packet.CName,0,len);
			iPos+=len;
			
			packet.Flags = (PlayerFlags)BitConverter.ToInt16(message, iPos);	
			iPos+=2;
				
			// Here UniqueId comes before PlyNum, unlike in the lap and split time layouts.
			packet.Type = (PlayerTypeFlags)message[iPos++];			
			packet.UniqueId = message[iPos++];	
			packet.PlyNum = message[iPos++];	
			packet.Total = message[iPos++];
			
			// VerifyId is at bytes 98 and 99, so message needs at least 100 bytes.
			packet.VerifyId = (ushort)BitConverter.ToInt16(message, iPos);			
		}
		
		public RaceTrackAckNewPlayerJoin Packet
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
		
		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckNewPlayerJoin));
	}
}
