/*
 * Messages the client can send, each writing itself through a UdpClient.
 */
using System.Net.Sockets;

namespace LiveForSpeed.InSim.Messages
{
	internal interface IClientMessage : IMessage
	{
		void Send(UdpClient lfsConnection);
	}
}
