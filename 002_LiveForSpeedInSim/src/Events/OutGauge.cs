using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Telemetry of the car being driven or viewed.
	/// </summary>
	public class OutGauge
	{
		private OutGaugePack packet;
		private string car;
		private string display1;
		private string display2;

		internal OutGauge(MsgOutGauge msg)
		{
			packet = msg.Packet;
			car = Byte2String.GetString(packet.Car);
			display1 = Byte2String.GetString(packet.Display1);
			display2 = Byte2String.GetString(packet.Display2);
			log.Debug("OutGauge event created");
		}

		/// <summary>
		/// Game time in milliseconds.
		/// </summary>
		public uint Time
		{
			get
			{
				return packet.Time;
			}
		}

		/// <summary>
		/// Short name of the car.
		/// </summary>
		public string Car
		{
			get
			{
				return car;
			}
		}

		/// <summary>
		/// 0 is reverse, 1 neutral, 2 first gear and so on.
		/// </summary>
		public int Gear
		{
			get
			{
				return packet.Gear;
			}
		}

		/// <summary>
		/// Speed in metres per second.
		/// </summary>
		public float Speed
		{
			get
			{
				return packet.Speed;
			}
		}

		/// <summary>
		/// Engine speed.
		/// </summary>
		public float RPM
		{
			get
			{
				return packet.RPM;
			}
		}

		/// <summary>
		/// Turbo pressure in bar.
		/// </summary>
		public float Turbo
		{
			get
			{
				return packet.Turbo;
			}
		}

		/// <summary>
		/// Engine temperature in degrees Celsius.
		/// </summary>
		public float EngineTemperature
		{
			get
			{
				return packet.EngTemp;
			}
		}

		/// <summary>
		/// Fuel left, 0 to 1.
		/// </summary>
		public float Fuel
		{
			get
			{
				return packet.Fuel;
			}
		}

		/// <summary>
		/// Oil pressure in bar.
		/// </summary>
		public float OilPressure
		{
			get
			{
				return packet.OilPress;
			}
		}

		/// <summary>
		/// Throttle, 0 to 1.
		/// </summary>
		public float Throttle
		{
			get
			{
				return packet.Throttle;
			}
		}

		/// <summary>
		/// Brake, 0 to 1.
		/// </summary>
		public float Brake
		{
			get
			{
				return packet.Brake;
			}
		}

		/// <summary>
		/// Clutch, 0 to 1.
		/// </summary>
		public float Clutch
		{
			get
			{
				return packet.Clutch;
			}
		}

		/// <summary>
		/// First line of the car's display.
		/// </summary>
		public string Display1
		{
			get
			{
				return display1;
			}
		}

		/// <summary>
		/// Second line of the car's display.
		/// </summary>
		public string Display2
		{
			get
			{
				return display2;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(OutGauge));
	}
}
