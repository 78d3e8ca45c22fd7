using System;

using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim.Events
{
	/// <summary>
	/// Where one car is and how it moves.
	/// </summary>
	public class CompCarInfo
	{
		private CompCar car;

		internal CompCarInfo(CompCar car)
		{
			this.car = car;
		}

		/// <summary>
		/// The path node the car is at.
		/// </summary>
		public int Node
		{
			get
			{
				return car.Node;
			}
		}

		/// <summary>
		/// The lap the car is on.
		/// </summary>
		public int Lap
		{
			get
			{
				return car.Lap;
			}
		}

		/// <summary>
		/// The player's unique id.
		/// </summary>
		public byte PlayerId
		{
			get
			{
				return car.UniqueId;
			}
		}

		/// <summary>
		/// Player's position in the race.
		/// </summary>
		public byte PlayerNumber
		{
			get
			{
				return car.PlyNum;
			}
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int X
		{
			get
			{
				return car.Pos.X;
			}
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int Y
		{
			get
			{
				return car.Pos.Y;
			}
		}

		/// <summary>
		/// Position, 65536 to a metre.
		/// </summary>
		public int Z
		{
			get
			{
				return car.Pos.Z;
			}
		}

		/// <summary>
		/// Speed, 32768 to 100 metres per second.
		/// </summary>
		public int Speed
		{
			get
			{
				return car.Speed;
			}
		}

		/// <summary>
		/// Direction of motion, 32768 to 180 degrees.
		/// </summary>
		public int Direction
		{
			get
			{
				return car.Direction;
			}
		}

		/// <summary>
		/// Direction of the forward axis, 32768 to 180 degrees.
		/// </summary>
		public int Heading
		{
			get
			{
				return car.Heading;
			}
		}

		/// <summary>
		/// Rate of change of heading, 16384 to 360 degrees a second.
		/// </summary>
		public int AngularVelocity
		{
			get
			{
				return car.AngVel;
			}
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(CompCarInfo));
	}
}
