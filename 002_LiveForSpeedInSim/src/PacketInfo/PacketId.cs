/*
 * Holds one shared InSimId for each packet type, built from its three letters when the class is
 * first used. Outgoing messages copy an id's GetBytes, which is the letters plus a zero byte, into
 * the first four bytes of their buffer. Each parser stamps its packet's Id from here rather than
 * from the id it is handed, so GetId reports this fixed value whatever was read.
 */
namespace LiveForSpeed.InSim.PacketInfo
{
	/// <summary>
	/// The packet ids the library sends and receives.
	/// </summary>
	internal static class PacketId
	{
		/// <summary>
		/// Each entry holds exactly three ASCII letters, so GetBytes gives four bytes. For example,
		/// "ISI" becomes 'I', 'S', 'I' and then a zero byte, which fills offsets 0 to 3 of a
		/// packet.
		/// </summary>
		public static readonly InSimId InSimInit = new InSimId("ISI");
		public static readonly InSimId InSimClose = new InSimId("ISC");
		public static readonly InSimId Version = new InSimId("VER");
		public static readonly InSimId Acknowledge = new InSimId("ACK");
		public static readonly InSimId StateRequest = new InSimId("SST");
		/// <summary>
		/// MsgState stamps this value on every state packet it parses. StateRequest, the line
		/// above, has its own letters and is never set on a parsed packet.
		/// </summary>
		public static readonly InSimId State = new InSimId("STA");
		public static readonly InSimId OutGaugeRequest = new InSimId("GAU");
		public static readonly InSimId MessageToConnection = new InSimId("MTC");
		/// <summary>
		/// MsgSetCarCamera copies these four bytes to offset 0 of its 8-byte buffer and also
		/// returns this value from GetId.
		/// </summary>
		public static readonly InSimId SetCarCamera = new InSimId("SCC");
		public static readonly InSimId MessageOut = new InSimId("MSO");
		public static readonly InSimId MessageOutSplit = new InSimId("MSS");
		public static readonly InSimId InSimMulti = new InSimId("ISM");
		public static readonly InSimId InSimMultiEnd = new InSimId("MPE");
		public static readonly InSimId VoteNotify = new InSimId("VTN");
		public static readonly InSimId VoteCancel = new InSimId("VTC");
		public static readonly InSimId VoteAction = new InSimId("VTA");
		public static readonly InSimId RaceTrackAckRaceStart = new InSimId("RST");
		public static readonly InSimId RaceTrackAckRaceEnd = new InSimId("REN");
		public static readonly InSimId RaceTrackAckNewConnection = new InSimId("NCN");
		public static readonly InSimId RaceTrackAckConnectionLeave = new InSimId("CNL");
		public static readonly InSimId RaceTrackAckNewPlayerJoin = new InSimId("NPL");
		public static readonly InSimId RaceTrackAckPlayerPits = new InSimId("PLP");
		public static readonly InSimId RaceTrackAckPlayerLeave = new InSimId("PLL");
		public static readonly InSimId RaceTrackAckPlayerRename = new InSimId("CPR");
		public static readonly InSimId RaceTrackAckClearRace = new InSimId("CLR");
		public static readonly InSimId RaceTrackAckLapTime = new InSimId("LAP");
		public static readonly InSimId RaceTrackAckSplitTime1 = new InSimId("SP1");
		public static readonly InSimId RaceTrackAckSplitTime2 = new InSimId("SP2");
		public static readonly InSimId RaceTrackAckSplitTime3 = new InSimId("SP3");
		public static readonly InSimId RaceTrackAckResult = new InSimId("RES");
		public static readonly InSimId RaceTrackAckReorder = new InSimId("REO");
		public static readonly InSimId RaceTrackNoAckNodeLap = new InSimId("NLP");
		public static readonly InSimId RaceTrackNoAckMultiCarInfo = new InSimId("MCI");
		public static readonly InSimId CameraPosition = new InSimId("CPP");
		public static readonly InSimId RaceTime = new InSimId("RTP");
	}
}
