using System;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// The plain request or notice packet: the id and one 32 bit value.
	/// </summary>
	internal struct InSimPack : IlfsSendPacket
	{
		/// <summary>
		/// Packet id
		/// </summary>
		public InSimId Id;

		/// <summary>
		/// Value, whose meaning depends on the id
		/// </summary>
		public int Value;

		public InSimPack(InSimId id, int value)
		{
			Id = id;
			Value = value;
		}

		/// <summary>
		/// The 8 bytes as sent: the id, then Value in little-endian order.
		/// </summary>
		public byte[] GetBytes()
		{
			byte[] bytes = new byte[8];
			Array.Copy(Id.GetBytes(), bytes, 4);
			Array.Copy(BitConverter.GetBytes(Value), 0, bytes, 4, 4);
			return bytes;
		}
	}
}
