/*
 * Byte-sized wind strength codes: off, weak, strong, then spares.
 */
namespace LiveForSpeed.InSim.PacketInfo
{
	public enum Wind : byte
	{
		Off = 0,
		Weak = 1,
		Strong = 2,
		/// <summary>
		/// Implicit values continue from Strong, so SpareWind3 is 3.
		/// </summary>
		SpareWind3,
		SpareWind4,
		SpareWind5,
		SpareWind6,
		SpareWind7,
		SpareWind8
	}
}
