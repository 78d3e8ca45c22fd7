using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Camera position (CPP)
	/// </summary>
	internal class MsgCameraPosition : IServerMessage
	{
		CameraPositionPack packet = new CameraPositionPack();

		/// <summary>
		/// Position, heading, pitch, roll, viewed player, camera, FOV, time and flags.
		/// </summary>
		public MsgCameraPosition(InSimId id, byte[] message)
		{
			packet.Id = PacketId.CameraPosition;
			int iPos = 4;	// initial index is 4 because first 4 bytes are the packet id
			packet.Pos.X = BitConverter.ToInt32(message, iPos);
			packet.Pos.Y = BitConverter.ToInt32(message, iPos + 4);
			packet.Pos.Z = BitConverter.ToInt32(message, iPos + 8);
			iPos += 12;
			packet.Heading = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.Pitch = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.Roll = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.ViewPlayer = message[iPos++];
			packet.InGameCam = (InGameCam)message[iPos++];
			packet.FOV = BitConverter.ToSingle(message, iPos);
			iPos += 4;
			packet.Time = BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.Flags = BitConverter.ToUInt16(message, iPos);
		}

		public CameraPositionPack Packet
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

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgCameraPosition));
	}
}
