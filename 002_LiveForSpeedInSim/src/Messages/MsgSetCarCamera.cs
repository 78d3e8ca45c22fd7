using System.Net.Sockets;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	internal class MsgSetCarCamera : IClientMessage
	{
		byte viewPlayer;
		InGameCam inGameCam;

		/// <summary>
		/// Asks the game to view a player (by unique id) with a camera.
		/// </summary>
		public MsgSetCarCamera(byte viewPlayer, InGameCam inGameCam)
		{
			this.viewPlayer = viewPlayer;
			this.inGameCam = inGameCam;
		}

		public void Send(UdpClient lfsConnection)
		{
			// The id, ViewPlayer, InGameCam and two spare bytes.
			byte[] message = new byte[8];
			PacketId.SetCarCamera.GetBytes().CopyTo(message, 0);
			message[4] = viewPlayer;
			message[5] = (byte)inGameCam;
			lfsConnection.Send(message, message.Length);
		}

		public InSimId GetId()
		{
			return PacketId.SetCarCamera;
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgSetCarCamera));
	}
}
