using System.Text;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// The 4-byte id that starts every InSim packet: three ASCII letters and a zero byte.
	/// </summary>
	internal struct InSimId
	{
		private readonly string letters;

		/// <summary>
		/// Reads the id from the first three bytes of a received buffer.
		/// </summary>
		public InSimId(byte[] message)
		{
			letters = Encoding.ASCII.GetString(message, 0, 3);
		}

		/// <summary>
		/// Builds the id from its three letters, e.g. "VER".
		/// </summary>
		public InSimId(string letters)
		{
			this.letters = letters;
		}

		/// <summary>
		/// The id as sent: the three letters and a zero byte.
		/// </summary>
		public byte[] GetBytes()
		{
			return Encoding.ASCII.GetBytes(letters + "\0");
		}

		/// <summary>
		/// The three letters, as the reader switches on them.
		/// </summary>
		public override string ToString()
		{
			return letters;
		}
	}
}
