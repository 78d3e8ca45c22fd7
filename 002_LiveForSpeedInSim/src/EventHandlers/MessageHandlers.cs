using LiveForSpeed.InSim.Events;

namespace LiveForSpeed.InSim.EventHandlers
{
	#region Public events
	
	/// <summary>
	/// Handler for the CameraPos event.
	/// </summary>
	public delegate void CameraPositionEventHandler (Events.CameraPosition e);

	/// <summary>
	/// Handler for the Message event.
	/// </summary>
	public delegate void MessageEventHandler (Events.Message e);

	/// <summary>
	/// Handler for the Multiplayer event.
	/// </summary>
	public delegate void MultiplayerEventHandler (Events.Multiplayer e);	

	/// <summary>
	/// Handler for the OutGauge event.
	/// </summary>
	public delegate void OutGaugeHandler (Events.OutGauge e);

	/// <summary>
	/// Handler for the RaceTime event.
	/// </summary>
	public delegate void RaceTimeEventHandler (Events.RaceTime e);

	/// <summary>
	/// Handler for the RaceTrackEvent event.
	/// </summary>
	public delegate void RaceTrackEventHandler (Events.IRaceTrackEvent e);

	/// <summary>
	/// Handler for the ClearRaceData event.
	/// </summary>
	public delegate void RaceTrackClearRaceHandler (RaceTrackClearRace msg);
	
	/// <summary>
	/// Handler for the RaceTrackNewConnection event.
	/// </summary>
	public delegate void RaceTrackNewConnectionHandler (RaceTrackConnection msg);
	
	/// <summary>
	/// Handler for the RaceTrackConnectionLeave event.
	/// </summary>
	public delegate void RaceTrackConnectionLeaveHandler (RaceTrackConnectionLeave msg);
	
	/// <summary>
	/// Handler for the RaceTrackPlayerRename event.
	/// </summary>
	public delegate void RaceTrackPlayerRenameHandler (RaceTrackPlayerRename msg);
	
	/// <summary>
	/// Handler for the RaceTrackPlayerLeave event.
	/// </summary>
	public delegate void RaceTrackPlayerLeaveHandler (RaceTrackPlayerLeave msg);
		
	/// <summary>
	/// Handler for the RaceTrackPlayerPits event.
	/// </summary>
	public delegate void RaceTrackPlayerPitsHandler (RaceTrackPlayerPits msg);
	
	/// <summary>
	/// Handler for the RaceTrackNewPlayerJoin event.
	/// </summary>
	public delegate void RaceTrackNewPlayerJoinHandler (RaceTrackPlayer msg);
	
	/// <summary>
	/// Handler for the RaceTrackRaceStart event.
	/// </summary>
	public delegate void RaceTrackRaceStartHandler (RaceTrackRaceStart msg);
	
	/// <summary>
	/// Handler for the RaceTrackRaceEnd event.
	/// </summary>
	public delegate void RaceTrackRaceEndHandler (RaceTrackRaceEnd msg);

	/// <summary>
	/// Handler for the RaceTrackLapTime event.
	/// </summary>
	public delegate void RaceTrackLapTimeHandler (RaceTrackLapTime msg);
	
	/// <summary>
	/// Handler for the RaceTrackSplitTime event.
	/// </summary>
	public delegate void RaceTrackSplitTimeHandler (RaceTrackSplitTime msg);
	
	/// <summary>
	/// Handler for the RaceTrackResult event.
	/// </summary>
	public delegate void RaceTrackResultHandler (RaceTrackResult msg);
	
	/// <summary>
	/// Handler for the RaceTrackReorder event.
	/// </summary>
	public delegate void RaceTrackReorderHandler (RaceTrackReorder msg);

	/// <summary>
	/// Handler for the RaceTrackMultiCarInfo event.
	/// </summary>
	public delegate void RaceTrackMultiCarInfoHandler (RaceTrackMultiCarInfo msg);
	
	/// <summary>
	/// Handler for the RaceTrackNodeLapPacket event.
	/// </summary>
	public delegate void RaceTrackNodeLapPacketHandler (RaceTrackNodeLap msg);
	
	/// <summary>
	/// Handler for the State event.
	/// </summary>
	public delegate void StateEventHandler (Events.State e);

	/// <summary>
	/// Handler for the Vote event.
	/// </summary>
	public delegate void VoteEventHandler (Events.IVote e);

	#endregion

	#region Internal message handlers
	
	/// <summary>
	/// Internal delegates carry decoded message objects between the receive path and the code that
	/// builds public events.
	/// </summary>
	internal delegate void MsgCameraPositionPackHandler(Messages.MsgCameraPosition msg);

	internal delegate void MsgMultiplayerEndHandler(Messages.MsgMultiplayerEnd msg);

	internal delegate void MsgMultiplayerHandler(Messages.MsgMultiplayer msg);

	internal delegate void MsgOutGaugeHandler(Messages.MsgOutGauge msg);

	internal delegate void MsgOutHandler(Messages.MsgOut msg);

	internal delegate void MsgOutSplitHandler(Messages.MsgSplit msg);

	internal delegate void MsgRaceTimePacketHandler(Messages.MsgRaceTime msg);

	internal delegate void MsgRaceTrackAckClearRaceHandler(Messages.MsgRaceTrackAckClearRace msg);

	internal delegate void MsgRaceTrackAckConnectionLeaveHandler(Messages.MsgRaceTrackAckConnectionLeave msg);

	internal delegate void MsgRaceTrackAckLapTimeHandler(Messages.MsgRaceTrackAckLapTime msg);

	internal delegate void MsgRaceTrackAckNewConnectionHandler(Messages.MsgRaceTrackAckNewConnection msg);

	internal delegate void MsgRaceTrackAckNewPlayerJoinHandler(Messages.MsgRaceTrackAckNewPlayerJoin msg);

	internal delegate void MsgRaceTrackAckPlayerLeaveHandler(Messages.MsgRaceTrackAckPlayerLeave msg);

	internal delegate void MsgRaceTrackAckPlayerPitsHandler(Messages.MsgRaceTrackAckPlayerPits msg);

	internal delegate void MsgRaceTrackAckPlayerRenameHandler(Messages.MsgRaceTrackAckPlayerRename msg);

	internal delegate void MsgRaceTrackAckRaceEndHandler(Messages.MsgRaceTrackAckRaceEnd msg);

	internal delegate void MsgRaceTrackAckRaceStartHandler(Messages.MsgRaceTrackAckRaceStart msg);

	internal delegate void MsgRaceTrackAckReorderHandler(Messages.MsgRaceTrackAckReorder msg);

	internal delegate void MsgRaceTrackAckResultHandler(Messages.MsgRaceTrackAckResult msg);

	internal delegate void MsgRaceTrackAckSplitTimeHandler(Messages.MsgRaceTrackAckSplitTime msg);

	internal delegate void MsgRaceTrackNoAckMultiCarInfoHandler(Messages.MsgRaceTrackNoAckMultiCarInfo msg);

	internal delegate void MsgRaceTrackNoAckNodeLapPacketHandler(Messages.MsgRaceTrackNoAckNodeLap msg);

	internal delegate void MsgSetCarCameraHandler(Messages.MsgSetCarCamera msg);

	internal delegate void MsgStateHandler(Messages.MsgState msg);

	internal delegate void MsgVersionHandler(Messages.MsgVersion msg);

	internal delegate void MsgVoteActionHandler(Messages.MsgVoteAction msg);

	internal delegate void MsgVoteCancelHandler(Messages.MsgVoteCancel msg);

	internal delegate void MsgVoteHandler(Messages.MsgVote msg);

	/// <summary>
	/// Generic handler for any race track message, used where the concrete packet type does not
	/// matter.
	/// </summary>
	internal delegate void MsgRaceTrackHandler(Messages.IRaceTrackMessage msg);

	/// <summary>
	/// Handles acknowledgements coming in from the game, separate from the ones this library sends.
	/// </summary>
	internal delegate void MsgAcknowledgeHandler (Messages.MsgAcknowledge msg);
		
	#endregion

	/// <summary>
	/// Given only the VerifyId of a message that needs acknowledging, enough to build
	/// MsgAcknowledge(ushort).
	/// </summary>
	internal delegate void NeedAcknowledgeHandler (ushort verifyId);
}
