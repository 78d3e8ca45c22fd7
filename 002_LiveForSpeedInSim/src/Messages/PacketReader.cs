using System;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Reads the fixed-size byte fields that the message constructors copy out of a datagram.
	/// </summary>
	internal static class PacketReader
	{
		/// <summary>
		/// Copies len bytes from iPos and moves iPos past them.
		/// </summary>
		public static byte[] Bytes(byte[] message, ref int iPos, int len)
		{
			byte[] field = new byte[len];
			Array.Copy(message, iPos, field, 0, len);
			iPos += len;
			return field;
		}
	}
}
