using log4net;

namespace LiveForSpeed.InSim.PacketInfo
{	
	/// <summary>
	/// Map to associate old position with cars index (UniqueID)
	/// </summary>
	internal struct PosId
	{
		///<summary>
		/// Position in race - starting with 0 for the leader and incrementing by 1 for 
		///</summary>	
		public byte OldPos;

		///<summary>
		/// Unique id of players connection
		///</summary>	
		public byte UniqueId;
        
		/// <summary>
		/// The PosId constructor
		/// </summary>
        /// <param name="oldPos">Position in race - starting with 0 for the leader and incrementing by 1 for </param>
        /// <param name="uniqueId">Unique id of players connection</param>
		public PosId(byte oldPos, byte uniqueId)
		{
			// A struct constructor must assign every field before it returns.
			OldPos = oldPos;
			UniqueId = uniqueId;
		}		
		
	}
}
