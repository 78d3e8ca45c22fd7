using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using LiveForSpeed.InSim.Configuration;
using LiveForSpeed.InSim.EventHandlers;
using LiveForSpeed.InSim.Events;
using LiveForSpeed.InSim.Exceptions;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.PacketInfo;
using log4net;

namespace LiveForSpeed.InSim
{
	/// <summary>
	/// Connects to the game over InSim, sends the requests and raises one public event for each
	/// packet the game sends. Sends go to the game's host and port; the game's packets come back
	/// through an InSimReader on the InSim port, and the events are raised on its listener thread.
	/// </summary>
	public class InSimHandler
	{
		/// <summary>
		/// Whether Initialize has completed and Close has not been called since.
		/// </summary>
		public enum HandlerState
		{
			NotConnected,
			Connected
		}

		/// <summary>
		/// How long Initialize waits for the version, and then for the state, in milliseconds.
		/// </summary>
		private const int AnswerTimeout = 2000;

		/// <summary>
		/// The request is sent again at this interval while Initialize waits, since the reader binds
		/// its socket on its own thread and a first answer can arrive before it listens.
		/// </summary>
		private const int ResendInterval = 100;

		private readonly LFSLib settings;
		private InSimReader reader;
		private UdpClient lfsConnection;
		private readonly ManualResetEvent versionReceived = new ManualResetEvent(false);
		private readonly ManualResetEvent stateReceived = new ManualResetEvent(false);
		private HandlerState state = HandlerState.NotConnected;
		private Events.State currentLFSState = new Events.State();

		/// <summary>
		/// Keeps the settings; connects at once only when initialize is true.
		/// </summary>
		public InSimHandler(LFSLib settings, bool initialize)
		{
			this.settings = settings;
			if (initialize)
			{
				Initialize();
			}
		}

		public event OutGaugeHandler OutGauge;
		public event MessageEventHandler Message;
		public event VoteEventHandler Vote;
		public event MultiplayerEventHandler Multiplayer;
		public event CameraPositionEventHandler CameraPosition;
		public event RaceTimeEventHandler RaceTime;
		public event StateEventHandler LFSState;

		/// <summary>
		/// Raised for every race tracking packet, after its own event and with the same object.
		/// </summary>
		public event RaceTrackEventHandler RaceTrackEvent;
		public event RaceTrackRaceStartHandler RaceTrackRaceStart;
		public event RaceTrackRaceEndHandler RaceTrackRaceEnd;
		public event RaceTrackNewConnectionHandler RaceTrackConnection;
		public event RaceTrackConnectionLeaveHandler RaceTrackConnectionLeave;
		public event RaceTrackNewPlayerJoinHandler RaceTrackPlayer;
		public event RaceTrackPlayerPitsHandler RaceTrackPlayerPits;
		public event RaceTrackPlayerLeaveHandler RaceTrackPlayerLeave;
		public event RaceTrackPlayerRenameHandler RaceTrackPlayerRename;
		public event RaceTrackClearRaceHandler RaceTrackClearRace;
		public event RaceTrackLapTimeHandler RaceTrackLapTime;
		public event RaceTrackSplitTimeHandler RaceTrackSplitTime;
		public event RaceTrackResultHandler RaceTrackResult;
		public event RaceTrackReorderHandler RaceTrackReorder;
		public event RaceTrackNodeLapPacketHandler RaceTrackNodeLap;
		public event RaceTrackMultiCarInfoHandler RaceTrackMultiCarInfo;

		public HandlerState State
		{
			get
			{
				return state;
			}
		}

		/// <summary>
		/// The last state the game sent; before the first one, a state with no players.
		/// </summary>
		public Events.State CurrentLFSState
		{
			get
			{
				return currentLFSState;
			}
		}

		/// <summary>
		/// Starts listening on the InSim port, sends the init packet, and waits for the game's
		/// version and then its state.
		/// </summary>
		public void Initialize()
		{
			if (state == HandlerState.Connected)
			{
				throw new InSimHandlerException.AlreadyInitialized();
			}

			versionReceived.Reset();
			stateReceived.Reset();
			try
			{
				lfsConnection = new UdpClient();
				lfsConnection.Connect(settings.Host.Address, settings.Host.Port);
				SendInit();
				// A port where nothing listens is refused on this second send, before the reader
				// starts: its Stop needs the socket that its thread creates.
				InSimPack versionRequest = new InSimPack(PacketId.Version, 0);
				Send(versionRequest.GetBytes());
				reader = new InSimReader(settings.InSim.Port);
				Listen(reader);

				if (!Request(versionRequest, versionReceived))
				{
					Stop();
					throw new InSimHandlerException.NoVersion();
				}
				InSimPack stateRequest = new InSimPack(PacketId.StateRequest, 0);
				Send(stateRequest.GetBytes());
				if (!Request(stateRequest, stateReceived))
				{
					Stop();
					throw new InSimHandlerException.NoInitialState();
				}
			}
			catch (SocketException ex)
			{
				Stop();
				throw new InSimHandlerException.ConnectionFailed(ex);
			}

			state = HandlerState.Connected;
			log.Debug("connected to " + settings.Host.Address + ":" + settings.Host.Port);
		}

		/// <summary>
		/// Tells the game that InSim closes, then stops listening.
		/// </summary>
		public void Close()
		{
			CheckConnected();
			try
			{
				Send(new InSimPack(PacketId.InSimClose, 0).GetBytes());
			}
			finally
			{
				Stop();
			}
		}

		/// <summary>
		/// Sends a message to one connection, 0 for the host; longer than 63 bytes it is cut.
		/// </summary>
		public void SendMessageToConnection(string message, int connection)
		{
			CheckConnected();
			byte[] packet = new byte[72];
			PacketId.MessageToConnection.GetBytes().CopyTo(packet, 0);
			packet[4] = (byte)connection;
			byte[] text = Encoding.Default.GetBytes(message);
			Array.Copy(text, 0, packet, 8, Math.Min(text.Length, 63));
			Send(packet);
		}

		/// <summary>
		/// Asks for OutGauge packets every interval hundredths of a second; 0 stops them.
		/// </summary>
		public void RequestOutGauge(int interval)
		{
			CheckConnected();
			Send(new InSimPack(PacketId.OutGaugeRequest, interval).GetBytes());
		}

		/// <summary>
		/// Asks the game to send the player with this unique id again, as a RaceTrackPlayer event.
		/// </summary>
		public void RequestRaceTrackingPlayerInfo(int uniqueId)
		{
			CheckConnected();
			Send(new InSimPack(PacketId.RaceTrackAckNewPlayerJoin, uniqueId).GetBytes());
		}

		/// <summary>
		/// Asks whether a multiplayer game is on, answered as a Multiplayer event.
		/// </summary>
		public void RequestMultiplayerInfo()
		{
			CheckConnected();
			new MsgMultiplayerRequest().Send(lfsConnection);
		}

		private void CheckConnected()
		{
			if (state != HandlerState.Connected)
			{
				throw new InSimHandlerException.NotConnected();
			}
		}

		private void Send(byte[] packet)
		{
			lfsConnection.Send(packet, packet.Length);
		}

		/// <summary>
		/// Waits for the answer to a request already sent, sending it again every ResendInterval,
		/// until AnswerTimeout has passed.
		/// </summary>
		private bool Request(InSimPack request, WaitHandle answer)
		{
			for (int waited = 0; waited < AnswerTimeout; waited += ResendInterval)
			{
				if (answer.WaitOne(ResendInterval))
				{
					return true;
				}
				Send(request.GetBytes());
			}
			return false;
		}

		private void Stop()
		{
			state = HandlerState.NotConnected;
			if (reader != null)
			{
				reader.Stop();
				reader = null;
			}
			lfsConnection.Close();
		}

		/// <summary>
		/// The init packet: the reply port, the flags from the settings and the tracking interval.
		/// </summary>
		private void SendInit()
		{
			InSimInitFlags flags = 0;
			if (settings.InSim.RaceTrackType != RaceTrackType.NoTracking)
			{
				flags |= InSimInitFlags.RaceTracking;
			}
			if (settings.InSim.RaceTrackType == RaceTrackType.MultiCarTracking)
			{
				flags |= InSimInitFlags.MciNotNlp;
			}
			if (settings.InSim.GuaranteedDelivery)
			{
				flags |= InSimInitFlags.Guarantee;
			}
			if (settings.InSim.UseSplitMessages)
			{
				flags |= InSimInitFlags.SplitMessage;
			}
			if (settings.InSim.WarningsOff)
			{
				flags |= InSimInitFlags.NoWarnings;
			}
			if (settings.InSim.UseKeepAlives)
			{
				flags |= InSimInitFlags.KeepAlive;
			}

			byte[] packet = new byte[12];
			PacketId.InSimInit.GetBytes().CopyTo(packet, 0);
			BitConverter.GetBytes((ushort)settings.InSim.Port).CopyTo(packet, 4);
			packet[6] = (byte)flags;
			BitConverter.GetBytes((ushort)settings.InSim.TrackingInterval).CopyTo(packet, 8);
			Send(packet);
		}

		/// <summary>
		/// Turns each message the reader decodes into its public event.
		/// </summary>
		private void Listen(InSimReader r)
		{
			if (settings.InSim.GuaranteedDelivery)
			{
				r.NeedAcknowledge += verifyId => new MsgAcknowledge(verifyId).Send(lfsConnection);
			}

			r.VersionPacket += m => versionReceived.Set();
			r.StatePacket += m =>
			{
				currentLFSState = new Events.State(m);
				stateReceived.Set();
				LFSState?.Invoke(currentLFSState);
			};
			r.OutGaugePacket += m => OutGauge?.Invoke(new OutGauge(m));
			r.MsgOutPacket += m => Message?.Invoke(new Message(m));
			r.MsgOutSplitPacket += m => Message?.Invoke(new Message(m));
			r.MultiplayerPacket += m => Multiplayer?.Invoke(new Multiplayer(m));
			r.MultiplayerEndPacket += m => Multiplayer?.Invoke(new Multiplayer(m));
			r.VotePacket += m => Vote?.Invoke(new VoteAction(m));
			r.VoteActionPacket += m => Vote?.Invoke(new VoteAction(m));
			r.VoteCancelPacket += m => Vote?.Invoke(new VoteCancel(m));
			r.CameraPositionPacket += m => CameraPosition?.Invoke(new CameraPosition(m));
			r.RaceTimePacket += m => RaceTime?.Invoke(new RaceTime(m));

			r.RaceTrackAckRaceStartPacket += m => RaceTrack(new RaceTrackRaceStart(m), e => RaceTrackRaceStart?.Invoke(e));
			r.RaceTrackAckRaceEndPacket += m => RaceTrack(new RaceTrackRaceEnd(m), e => RaceTrackRaceEnd?.Invoke(e));
			r.RaceTrackAckNewConnectionPacket += m => RaceTrack(new RaceTrackConnection(m), e => RaceTrackConnection?.Invoke(e));
			r.RaceTrackAckConnectionLeavePacket += m => RaceTrack(new RaceTrackConnectionLeave(m), e => RaceTrackConnectionLeave?.Invoke(e));
			r.RaceTrackAckNewPlayerJoinPacket += m => RaceTrack(new RaceTrackPlayer(m), e => RaceTrackPlayer?.Invoke(e));
			r.RaceTrackAckPlayerPitsPacket += m => RaceTrack(new RaceTrackPlayerPits(m), e => RaceTrackPlayerPits?.Invoke(e));
			r.RaceTrackAckPlayerLeavePacket += m => RaceTrack(new RaceTrackPlayerLeave(m), e => RaceTrackPlayerLeave?.Invoke(e));
			r.RaceTrackAckPlayerRenamePacket += m => RaceTrack(new RaceTrackPlayerRename(m), e => RaceTrackPlayerRename?.Invoke(e));
			r.RaceTrackAckClearRacePacket += m => RaceTrack(new RaceTrackClearRace(m), e => RaceTrackClearRace?.Invoke(e));
			r.RaceTrackAckLapTimePacket += m => RaceTrack(new RaceTrackLapTime(m), e => RaceTrackLapTime?.Invoke(e));
			r.RaceTrackAckSplitTimePacket += m => RaceTrack(new RaceTrackSplitTime(m), e => RaceTrackSplitTime?.Invoke(e));
			r.RaceTrackAckResultPacket += m => RaceTrack(new RaceTrackResult(m), e => RaceTrackResult?.Invoke(e));
			r.RaceTrackAckReorderPacket += m => RaceTrack(new RaceTrackReorder(m), e => RaceTrackReorder?.Invoke(e));
			r.RaceTrackNoAckNodeLapPacket += m => RaceTrack(new RaceTrackNodeLap(m), e => RaceTrackNodeLap?.Invoke(e));
			r.RaceTrackNoAckMultiCarInfoPacket += m => RaceTrack(new RaceTrackMultiCarInfo(m), e => RaceTrackMultiCarInfo?.Invoke(e));
		}

		private void RaceTrack<T>(T e, Action<T> raise) where T : IRaceTrackEvent
		{
			raise(e);
			RaceTrackEvent?.Invoke(e);
		}

		private static readonly ILog log = LogManager.GetLogger(typeof(InSimHandler));
	}
}
