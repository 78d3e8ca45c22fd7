using System;
using System.Text;

namespace LiveForSpeed.InSim
{
	/// <summary>
	/// Turns the fixed-size, zero-padded text fields of a packet into strings.
	/// </summary>
	internal static class Byte2String
	{
		/// <summary>
		/// Decodes the field up to its first zero byte, or whole when it has none.
		/// </summary>
		public static string GetString(byte[] field)
		{
			int length = Array.IndexOf(field, (byte)0);
			return Encoding.Default.GetString(field, 0, length < 0 ? field.Length : length);
		}
	}
}
