using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Where the camera is and what it looks at.
	/// </summary>
	public class CameraPosition
	{
		private CameraPositionPack packet;

		internal CameraPosition(MsgCameraPosition msg)
		{
			packet = msg.Packet;
			log.Debug("CameraPosition event created");
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int X
		{
			get
			{
				return packet.Pos.X;
			}
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int Y
		{
			get
			{
				return packet.Pos.Y;
			}
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int Z
		{
			get
			{
				return packet.Pos.Z;
			}
		}

		/// <summary>
		/// Heading, 0 along the Y axis.
		/// </summary>
		public ushort Heading
		{
			get
			{
				return packet.Heading;
			}
		}

		/// <summary>
		/// Pitch, 0 at the horizon.
		/// </summary>
		public ushort Pitch
		{
			get
			{
				return packet.Pitch;
			}
		}

		/// <summary>
		/// Roll, 0 level.
		/// </summary>
		public ushort Roll
		{
			get
			{
				return packet.Roll;
			}
		}

		/// <summary>
		/// Unique id of the player viewed, 0 for none.
		/// </summary>
		public byte ViewPlayer
		{
			get
			{
				return packet.ViewPlayer;
			}
		}

		/// <summary>
		/// The camera view.
		/// </summary>
		public InGameCam Camera
		{
			get
			{
				return packet.InGameCam;
			}
		}

		/// <summary>
		/// Field of view in degrees.
		/// </summary>
		public float FieldOfView
		{
			get
			{
				return packet.FOV;
			}
		}

		/// <summary>
		/// Milliseconds to get there, 0 at once.
		/// </summary>
		public int Time
		{
			get
			{
				return packet.Time;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(CameraPosition));
	}
}
