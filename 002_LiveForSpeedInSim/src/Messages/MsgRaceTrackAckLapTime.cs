/*
 * Parses a received lap time datagram into a RaceTrackAckLapTime packet by walking a fixed layout
 * from offset 4, and exposes the packet and its VerifyId.
 */
using System;
using System.Net.Sockets;
using System.Xml;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	internal class MsgRaceTrackAckLapTime : IRaceTrackMessage, IRequiresAckMessage
	{
		RaceTrackAckLapTime packet = new RaceTrackAckLapTime();

		public MsgRaceTrackAckLapTime(InSimId id, byte[] message)
		{
			packet.Id = PacketId.RaceTrackAckLapTime;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the size and packet id
			int len;
			
			len = 24;
			packet.UName = new byte[len];
			Array.Copy(message,iPos,packet.UName,0,len);
			iPos+=len;

			// len is still 24 here, so PName takes bytes 28 to 51.
			packet.PName = new byte[len];
			Array.Copy(message,iPos,packet.PName,0,len);
			iPos+=len;
			
			len = 32;
			packet.CName = new byte[len];
			Array.Copy(message,iPos,packet.CName,0,len);
			iPos+=len;

			// The time bytes sit at offsets 84 to 87, after UName, PName and CName (4+24+24+32).
			packet.Time.minutes = message[iPos++];
			packet.Time.seconds = message[iPos++];
			packet.Time.hundreds = message[iPos++];
			packet.Time.thousands = message[iPos++];
			
			packet.PlyNum = message[iPos++];			
			packet.UniqueId = message[iPos++];	
			
			// VerifyId takes bytes 90 and 91, so message must be at least 92 bytes; the cast keeps
			// the bits, so bytes FF FF give 65535.
			packet.VerifyId = (ushort)BitConverter.ToInt16(message, iPos);		
		}
		
		public RaceTrackAckLapTime Packet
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
		
		private static readonly ILog log = LogManager.GetLogger(typeof(MsgRaceTrackAckLapTime));
	}
}
