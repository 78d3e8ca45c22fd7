using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// LFS camera views
	/// </summary>
	public enum InGameCam : byte
	{
		/// <summary>
		/// View from the front of the car (not driver view)	
		/// </summary>
		ArcadeView = 0,

		/// <summary>
		/// View from a helicopter watching arcade car.
		/// </summary>
		HelicopterView = 1,

		/// <summary>
		/// View from a fixed camera.
		/// </summary>
		TVCameraView = 2,

		/// <summary>
		/// Normal driver view.
		/// </summary>
		DriverView = 3,

		/// <summary>
		/// View from the car in front with no driver visible.
		/// </summary>
		CustomView = 4,

		/// <summary>
		/// Other views that are only applicable for certain cars.
		/// </summary>
		SpareView5 = 5,

		/// <summary>
		/// Other views that are only applicable for certain cars.
		/// </summary>
		SpareView6 = 6,

		/// <summary>
		/// Other views that are only applicable for certain cars.
		/// </summary>
		SpareView7 = 7,

		/// <summary>
		/// Other views that are only applicable for certain cars.
		/// </summary>
		SpareView8 = 8
	}
}
