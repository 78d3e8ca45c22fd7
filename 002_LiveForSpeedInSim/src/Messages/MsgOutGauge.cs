/*
 * Decodes a telemetry datagram with no packet id header into an OutGaugePack, reading fixed
 * offsets from 0. Unlike the other messages, it implements no message interface and has no GetId.
 */
using System;

using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Messages
{
	/// <summary>
	/// Car telemetry (OutGauge): 92 bytes with no packet id
	/// </summary>
	internal class MsgOutGauge
	{
		OutGaugePack packet = new OutGaugePack();

		/// <summary>
		/// Time, Car 4, Flags, Gear, a spare, twelve 32 bit floats, then the two 16 byte displays.
		/// </summary>
		public MsgOutGauge(byte[] message)
		{
			// Time is at offset 0 and Car at 4 to 7; PacketReader.Bytes moves iPos past what it
			// reads, which the offsets below rely on.
			packet.Time = BitConverter.ToUInt32(message, 0);
			int iPos = 4;
			packet.Car = PacketReader.Bytes(message, ref iPos, 4);
			packet.Flags = (OutGaugeFlags)BitConverter.ToUInt16(message, iPos);
			iPos += 2;
			packet.Gear = message[iPos++];
			packet.SpareB = message[iPos++];

			// The twelve floats lie at 12 to 59, and the assignments below must keep that wire
			// order; the displays follow at 60 and 76, ending at 92.
			float[] values = new float[12];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = BitConverter.ToSingle(message, iPos);
				iPos += 4;
			}
			packet.Speed = values[0];
			packet.RPM = values[1];
			packet.Turbo = values[2];
			packet.EngTemp = values[3];
			packet.Fuel = values[4];
			packet.OilPress = values[5];
			packet.Spare1 = values[6];
			packet.Spare2 = values[7];
			packet.Spare3 = values[8];
			packet.Throttle = values[9];
			packet.Brake = values[10];
			packet.Clutch = values[11];

			packet.Display1 = PacketReader.Bytes(message, ref iPos, 16);
			packet.Display2 = PacketReader.Bytes(message, ref iPos, 16);
		}

		public OutGaugePack Packet
		{
			get
			{
				return packet;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(MsgOutGauge));
	}
}
