/*
 * Receives UDP datagrams on one port on a thread of its own and turns each one into a typed
 * message that is raised as a .NET event. The constructor starts that thread. Listen binds the
 * socket, loops on ReceiveFrom, reads an InSimId from each buffer and switches on the id's string
 * form to reach one Handle method per code. Each Handle method builds its message object and
 * raises its own event; the race-track kinds also raise NeedAcknowledge first and the shared
 * RaceTrack event last. Stop closes the socket to end the loop and then joins the thread. Every
 * event is raised on the listener thread, so a slow subscriber delays the next receive.
 */
using System;
using System.Net.Sockets;
using System.Net;
using log4net;
using System.Threading;
using LiveForSpeed.InSim.PacketInfo;
using LiveForSpeed.InSim.Messages;
using LiveForSpeed.InSim.EventHandlers;

namespace LiveForSpeed.InSim
{
    /// <summary>
    /// Listening begins inside the constructor, so subscribers should attach right after
    /// construction: a datagram handled before an event has a subscriber is dispatched to no one
    /// and is not kept.
    /// </summary>
    internal class InSimReader
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(InSimReader));

        /// <summary>
        /// Set once in the constructor. Stop closes the socket and joins it.
        /// </summary>
        private Thread listenerThread;

        /// <summary>
        /// Created and bound by Listen on the listener thread, but closed by Stop on the caller's
        /// thread; Stop relies on Listen having assigned it before it is called.
        /// </summary>
        private Socket listener;
        /// <summary>
        /// Read by Listen both for the bind and for the placeholder sender endpoint of each
        /// receive.
        /// </summary>
        private readonly int port;

        /// <summary>
        /// Returns as soon as the thread is started, not once the socket is bound, so the first
        /// datagrams can arrive before the caller has subscribed.
        /// </summary>
        public InSimReader(int port)
        {
            this.port = port;

            try
            {
                // The thread is not marked as background, so it keeps the process alive until Stop
                // ends the receive loop.
                listenerThread = new Thread(Listen);
                listenerThread.Start();

                log.Debug("Started Listener Thread on port " + this.port);
            }
            catch (Exception ex)
            {
                // A failure while starting the thread is only logged at debug level; the
                // constructor does not rethrow it.
                log.Debug("Started Listener Thread on port ", ex);
                listenerThread.Abort();
            }
        }



        /// <summary>
        /// Blocks until Listen has returned. It must not be called from an event handler, because
        /// those run on the listener thread and the thread would then wait on itself in Join.
        /// </summary>
        public void Stop()
        {
            log.Debug("shutting down");

            // Closing the socket makes the blocked ReceiveFrom throw, which lets Listen leave its
            // loop; the thread is not aborted, as Mono can crash when an abort lands while it
            // leaves the receive. Join then waits until the thread has really finished. The
            // socket is not connected, so it is not shut down first: on Linux that throws.
            listener.Close();
            listenerThread.Join();

            log.Debug("shut down");
        }

        /// <summary>
        /// Thread body. A bind or receive failure lands in one of the catch blocks below, which
        /// only log, after which the thread ends normally. Any other exception, including one
        /// thrown by a subscriber, is not caught here and ends the thread.
        /// </summary>
        public void Listen()
        {
            try
            {
                // IPAddress.Any accepts datagrams sent to any local IPv4 address on the port.
                var ep = new IPEndPoint(IPAddress.Any, port);

                // InterNetwork limits the socket to IPv4, which matches the IPv4 Any address of
                // the endpoint.
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                // If the port is already in use, Bind throws a SocketException that the outer
                // catch logs, and the thread ends before entering the loop.
                listener.Bind(ep);

                log.Debug("Listening...");
                while (true)
                {
                    // A new buffer is allocated for every datagram. Messages and subscribers can
                    // keep a reference to it without the next receive overwriting the data.
                    var data = new byte[512];

                    var sender = new IPEndPoint(IPAddress.Any, port);   // byRef of the next Method
                    // ReceiveFrom takes its endpoint as a ref EndPoint, so the IPEndPoint has to
                    // be held in a variable of exactly that type; the call replaces it with the
                    // sender's address.
                    var Sender = (EndPoint) sender;

                    int reads;
                    try
                    {
                        // reads is the number of bytes actually received, at most 512; the rest of
                        // the buffer stays zero.
                        reads = listener.ReceiveFrom(data, ref Sender);
                    }
                    catch (SocketException e) when (e.SocketErrorCode == SocketError.MessageSize)
                    {
                        // On Windows a datagram longer than 512 bytes throws instead of being
                        // truncated; it is dropped and the loop keeps waiting.
                        log.Debug("Datagram longer than 512 bytes... ignoring");
                        continue;
                    }

                    // The id is taken from the start of the buffer whatever the datagram is,
                    // including gauge datagrams that carry no id.
                    var id = new InSimId(data);

	                log.Debug(string.Format("Message {0} received with {1} bytes", id, reads));

                    // Dispatch compares the id's string form with the codes below. A 92-byte
                    // datagram whose id is not listed is an OutGauge packet (a LAP packet has the
                    // same length); other unlisted codes are only logged and dropped, and the loop
                    // keeps waiting.
                    switch (id.ToString())
                    {
                        // VER, ACK and STA raise only their own events; they take part in neither
                        // the acknowledge step nor the shared RaceTrack event.
                        case "VER":
                            HandleInSimVersion(id, data);
                            break;

                        case "ACK":
                            HandleAcknowledgePacket(id, data);
                            break;

                        case "STA":
                            HandleStatePack(id, data);
                            break;

						// MSO, MSS, ISM, MPE and the three vote codes also raise only their own
						// events.
						case "MSO":
                            HandleMessageOutPack(id, data);
                            break;

                        case "MSS":
                            HandleMessageOutSplit(id, data);
                            break;

						case "ISM":
                            HandleInSimMulti(id, data);
                            break;

						case "MPE":
                            HandleInSimMultiEnd(id, data);
                            break;

						case "VTN":
                            HandleInSimVote(id, data);
                            break;

						case "VTC":
                            HandleVoteCancel(id, data);
                            break;

						case "VTA":
                            HandleVoteAction(id, data);
                            break;

						// The codes from RST through REO carry a VerifyId: each one raises
						// NeedAcknowledge, then its own event, then RaceTrack.
						case "RST":
                            HandleRaceTrackAckRaceStart(id, data);
                            break;

						case "REN":
                            HandleRaceTrackAckRaceEnd(id, data);
                            break;

						case "NCN":
                            HandleRaceTrackAckNewConnection(id, data);
                            break;

						case "CNL":
                            HandleRaceTrackAckConnectionLeave(id, data);
                            break;

						case "NPL":
                            HandleRaceTrackAckNewPlayerJoin(id, data);
                            break;

						case "PLP":
                            HandleRaceTrackAckPlayerPits(id, data);
                            break;

						case "PLL":
                            HandleRaceTrackAckPlayerLeave(id, data);
                            break;

						case "CPR":
                            HandleRaceTrackAckPlayerRename(id, data);
                            break;

						case "CLR":
                            HandleRaceTrackAckClearRace(id, data);
                            break;

						case "LAP":
                            HandleRaceTrackAckLapTime(id, data);
                            break;

						// The three split codes share one handler and event; the number passed in
						// is the only thing that tells subscribers which split arrived.
						case "SP1":
                            HandleRaceTrackAckSplitTime(id, data, 1);
                            break;

						case "SP2":
                            HandleRaceTrackAckSplitTime(id, data, 2);
                            break;

                        case "SP3":
                            HandleRaceTrackAckSplitTime(id, data, 3);
                            break;

						case "RES":
                            HandleRaceTrackAckResult(id, data);
                            break;

						case "REO":
                            HandleRaceTrackAckReorder(id, data);
                            break;

						// NLP and MCI go to RaceTrack like the codes above, but they raise no
						// NeedAcknowledge.
						case "NLP":
                            HandleRaceTrackNoAckNodeLapPacket(id, data);
                            break;

						case "MCI":
                            HandleRaceTrackNoAckMultiCarInfo(id, data);
                            break;

						// CPP and RTP, like VER, raise only their own events.
						case "CPP":
                            HandleCameraPositionPack(id, data);
                            break;

                        case "RTP":
                            HandleRaceTimePacket(id, data);
                            break;

                        default:
                            // For example, an unlisted code in a 92-byte datagram goes to the
                            // gauge handler, while the same code in a 60-byte datagram is only
                            // logged. A listed code is never treated as gauge data, whatever its
                            // length.
                            if (reads == 92)
                            {
                                HandleOutGaugePacket(data);
                                break;
                            }
                            log.Debug("Unknown packet... ignoring");
                            break;
                    }

                    // After a handler returns, the loop allocates a fresh buffer and waits for the
                    // next datagram.
                    log.Debug("waiting");
                }
            }
            catch (SocketException e)
            {
                // 10004 is the Winsock error for a blocking call cut short; it is what the close
                // in Stop produces in ReceiveFrom, so it is logged as a normal shutdown. Any other
                // socket error, including a failed bind, is logged in full, and the thread ends
                // either way.
                if (e.ErrorCode == 10004)
                {
                    log.Debug("been asked to shut down");
                }
                else
                {
                    log.Debug("A Socket Exception has occurred!" + e.ToString());
                }
            }
            catch (ObjectDisposedException)
            {
                // On Mono a socket that Stop closed while no receive was waiting throws this from
                // the next ReceiveFrom instead; it is the same normal end.
                log.Debug("been asked to shut down");
            }
        }

        /// <summary>
        /// Raised with the VerifyId of every race-track message that needs a reply, before that
        /// message's own event. Subscribers get only the id, not the message.
        /// </summary>
        public event NeedAcknowledgeHandler NeedAcknowledge;
        /// <summary>
        /// Shared by the ack-carrying race-track handlers; it is not called by the NoAck handlers
        /// or by any other handler.
        /// </summary>
        private void HandlePacketThatRequiresAnAcknowledge(ushort verifyId)
        {
            if (NeedAcknowledge != null)
            {
                NeedAcknowledge(verifyId);
            }
        }

        public event MsgVersionHandler VersionPacket;
        /// <summary>
        /// Each Handle method from here on has the same shape: it logs, parses the whole 512-byte
        /// buffer into its message type and raises its event if it has subscribers.
        /// </summary>
        private void HandleInSimVersion(InSimId id, byte[] message)
        {
            log.Debug("HandleInSimVersion called");
            // The message receives the full buffer, not only the bytes that were received, so any
            // parsing past the received length reads zeros.
            var version = new MsgVersion(id, message);

            if (VersionPacket != null)
            {
                VersionPacket(version);
            }
        }

        public event MsgAcknowledgeHandler AcknowledgePacket;
        private void HandleAcknowledgePacket(InSimId id, byte[] message)
        {
            log.Debug("HandleAcknowledgePacket called");
            // The message is built even when no one subscribes, so a parse failure in its
            // constructor ends the listener thread either way.
            var ack = new MsgAcknowledge(id, message);

            if (AcknowledgePacket != null)
            {
                AcknowledgePacket(ack);
            }
        }

        public event MsgStateHandler StatePacket;
        private void HandleStatePack(InSimId id, byte[] message)
        {
            log.Debug("HandleStatePack called");
            // The buffer passed in is new for each datagram, so the message can keep a reference
            // to it.
            var state = new MsgState(id, message);

            if (StatePacket != null)
            {
                StatePacket(state);
            }
        }

        public event MsgOutHandler MsgOutPacket;
        private void HandleMessageOutPack(InSimId id, byte[] message)
        {
            log.Debug("HandleMessageOutPack called");
            // Same pattern as the handlers above: build the message, then raise the event only
            // when it has subscribers.
            var msgOut= new MsgOut(id, message);

            if (MsgOutPacket != null)
            {
                MsgOutPacket(msgOut);
            }
        }

        public event MsgOutSplitHandler MsgOutSplitPacket;
        private void HandleMessageOutSplit(InSimId id, byte[] message)
        {
            log.Debug("HandleMessageOutSplit called");
            var split = new MsgSplit(id, message);

            if (MsgOutSplitPacket != null)
            {
                MsgOutSplitPacket(split);
            }
        }

        public event MsgMultiplayerHandler MultiplayerPacket;
        private void HandleInSimMulti(InSimId id, byte[] message)
        {
            log.Debug("HandleInSimMulti called");
            var multiplayer = new MsgMultiplayer(id, message);

            if (MultiplayerPacket != null)
            {
                MultiplayerPacket(multiplayer);
            }
        }

        public event MsgMultiplayerEndHandler MultiplayerEndPacket;
        private void HandleInSimMultiEnd(InSimId id, byte[] message)
        {
            log.Debug("HandleInSimMultiEnd called");
            // MPE raises its own event and never reaches RaceTrack, unlike the race-track codes.
            var multiplayer = new MsgMultiplayerEnd(id, message);

            if (MultiplayerEndPacket != null)
            {
                MultiplayerEndPacket(multiplayer);
            }
        }

        public event MsgVoteHandler VotePacket;
        private void HandleInSimVote(InSimId id, byte[] message)
        {
            log.Debug("HandleInSimVote called");
            var Vote = new MsgVote(id, message);

            if (VotePacket != null)
            {
                VotePacket(Vote);
            }
        }

        public event MsgVoteCancelHandler VoteCancelPacket;
        private void HandleVoteCancel(InSimId id, byte[] message)
        {
            log.Debug("HandleVoteCancel called");
            // The vote cancel message is built from the same buffer and id as every other message;
            // its event is the only thing raised.
            var msgVoteCancel = new MsgVoteCancel(id, message);

            if (VoteCancelPacket != null)
            {
                VoteCancelPacket(msgVoteCancel);
            }
        }

        public event MsgVoteActionHandler VoteActionPacket;
        private void HandleVoteAction(InSimId id, byte[] message)
        {
            log.Debug("HandleVoteAction called");
            var voteAction = new MsgVoteAction(id, message);

            if (VoteActionPacket != null)
            {
                VoteActionPacket(voteAction);
            }
        }

        public event MsgRaceTrackAckRaceStartHandler RaceTrackAckRaceStartPacket;
        /// <summary>
        /// This handler and the ack-carrying race-track handlers below raise three events in a
        /// fixed order: NeedAcknowledge, then the specific event, then RaceTrack.
        /// </summary>
        private void HandleRaceTrackAckRaceStart(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckRaceStart called");
            var msg = new MsgRaceTrackAckRaceStart(id, message);

            // Because the acknowledge goes first, a subscriber that replies to it has already done
            // so even if a later subscriber throws before RaceTrack is reached.
            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckRaceStartPacket != null)
            {
                RaceTrackAckRaceStartPacket(msg);
            }

            // RaceTrack goes last, so a subscriber to both the specific event and RaceTrack sees
            // the same message object twice, in that order.
            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckRaceEndHandler RaceTrackAckRaceEndPacket;
        private void HandleRaceTrackAckRaceEnd(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckRaceEnd called");
            var msg = new MsgRaceTrackAckRaceEnd(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckRaceEndPacket != null)
            {
                RaceTrackAckRaceEndPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckNewConnectionHandler RaceTrackAckNewConnectionPacket;
        private void HandleRaceTrackAckNewConnection(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckNewConnection called");
            var msg = new MsgRaceTrackAckNewConnection(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckNewConnectionPacket != null)
            {
                RaceTrackAckNewConnectionPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckConnectionLeaveHandler RaceTrackAckConnectionLeavePacket;
        private void HandleRaceTrackAckConnectionLeave(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckConnectionLeave called");
            var msg = new MsgRaceTrackAckConnectionLeave(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckConnectionLeavePacket != null)
            {
                RaceTrackAckConnectionLeavePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckNewPlayerJoinHandler RaceTrackAckNewPlayerJoinPacket;
        private void HandleRaceTrackAckNewPlayerJoin(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckNewPlayerJoin called");
            var msg = new MsgRaceTrackAckNewPlayerJoin(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckNewPlayerJoinPacket != null)
            {
                RaceTrackAckNewPlayerJoinPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckPlayerPitsHandler RaceTrackAckPlayerPitsPacket;
        private void HandleRaceTrackAckPlayerPits(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckPlayerPits called");
            var msg = new MsgRaceTrackAckPlayerPits(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckPlayerPitsPacket != null)
            {
                RaceTrackAckPlayerPitsPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckPlayerLeaveHandler RaceTrackAckPlayerLeavePacket;
        private void HandleRaceTrackAckPlayerLeave(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckPlayerLeave called");
            var msg = new MsgRaceTrackAckPlayerLeave(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckPlayerLeavePacket != null)
            {
                RaceTrackAckPlayerLeavePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckPlayerRenameHandler RaceTrackAckPlayerRenamePacket;
        private void HandleRaceTrackAckPlayerRename(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckPlayerRename called");
            var msg = new MsgRaceTrackAckPlayerRename(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckPlayerRenamePacket != null)
            {
                RaceTrackAckPlayerRenamePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckClearRaceHandler RaceTrackAckClearRacePacket;
        private void HandleRaceTrackAckClearRace(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckClearRace called");
            var msg = new MsgRaceTrackAckClearRace(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckClearRacePacket != null)
            {
                RaceTrackAckClearRacePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckLapTimeHandler RaceTrackAckLapTimePacket;
        private void HandleRaceTrackAckLapTime(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckLapTime called");
            var msg = new MsgRaceTrackAckLapTime(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckLapTimePacket != null)
            {
                RaceTrackAckLapTimePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckSplitTimeHandler RaceTrackAckSplitTimePacket;
        /// <summary>
        /// splitNumber is 1, 2 or 3, taken from the SP1, SP2 or SP3 case that called this handler;
        /// it is passed into the message because the buffer is given to the message without it.
        /// </summary>
        private void HandleRaceTrackAckSplitTime(InSimId id, byte[] message, int splitNumber)
        {
            log.Debug("HandleRaceTrackAckSplitTime called");
            var msg = new MsgRaceTrackAckSplitTime(id, message, splitNumber);

            // Like the other ack-carrying handlers, the VerifyId is read from the parsed message,
            // not from the raw buffer.
            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckSplitTimePacket != null)
            {
                RaceTrackAckSplitTimePacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckResultHandler RaceTrackAckResultPacket;
        private void HandleRaceTrackAckResult(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckResult called");
            var msg = new MsgRaceTrackAckResult(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckResultPacket != null)
            {
                RaceTrackAckResultPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackAckReorderHandler RaceTrackAckReorderPacket;
        private void HandleRaceTrackAckReorder(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackAckReorder called");
            var msg = new MsgRaceTrackAckReorder(id, message);

            HandlePacketThatRequiresAnAcknowledge(msg.VerifyId);

            if (RaceTrackAckReorderPacket != null)
            {
                RaceTrackAckReorderPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackNoAckNodeLapPacketHandler RaceTrackNoAckNodeLapPacket;
        /// <summary>
        /// The NoAck handlers skip the acknowledge step but still end with RaceTrack.
        /// </summary>
        private void HandleRaceTrackNoAckNodeLapPacket(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackNoAckNodeLapPacket called");
            var msg = new MsgRaceTrackNoAckNodeLap(id, message);

            if (RaceTrackNoAckNodeLapPacket != null)
            {
                RaceTrackNoAckNodeLapPacket(msg);
            }

            // A subscriber to RaceTrack therefore receives NLP and MCI messages as well as the
            // ack-carrying ones, and must not assume each one has a VerifyId that needs a reply.
            HandleRaceTrack(msg);
        }

        public event MsgRaceTrackNoAckMultiCarInfoHandler RaceTrackNoAckMultiCarInfoPacket;
        private void HandleRaceTrackNoAckMultiCarInfo(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTrackNoAckMultiCarInfo called");
            var msg = new MsgRaceTrackNoAckMultiCarInfo(id, message);

            if (RaceTrackNoAckMultiCarInfoPacket != null)
            {
                RaceTrackNoAckMultiCarInfoPacket(msg);
            }

            HandleRaceTrack(msg);
        }

        public event MsgCameraPositionPackHandler CameraPositionPacket;
        /// <summary>
        /// CPP is not a race-track message: it raises only CameraPositionPacket.
        /// </summary>
        private void HandleCameraPositionPack(InSimId id, byte[] message)
        {
            log.Debug("HandleCameraPositionPack called");
            var msg = new MsgCameraPosition(id, message);

            if (CameraPositionPacket != null)
            {
                CameraPositionPacket(msg);
            }
        }

        public event MsgRaceTimePacketHandler RaceTimePacket;
        private void HandleRaceTimePacket(InSimId id, byte[] message)
        {
            log.Debug("HandleRaceTimePacket called");
            // RTP likewise raises only RaceTimePacket and does not reach RaceTrack.
            var msg = new MsgRaceTime(id, message);

            if (RaceTimePacket != null)
            {
                RaceTimePacket(msg);
            }
        }

        /// <summary>
        /// One event for every message type that implements IRaceTrackMessage, so a subscriber can
        /// follow race progress without attaching to each specific event.
        /// </summary>
        public event MsgRaceTrackHandler RaceTrack;
        
        /// <summary>
        /// Takes the interface type so that every race-track handler can pass its own message class
        /// to the same event.
        /// </summary>
        private void HandleRaceTrack(IRaceTrackMessage msg)
        {
            if (RaceTrack != null)
            {
                log.Debug("RaceTrack executed");

                RaceTrack(msg);
            }
        }

        /// <summary>
        /// Reached only through the default branch of the switch, for 92-byte datagrams whose
        /// leading bytes match none of the listed codes.
        /// </summary>
        public event MsgOutGaugeHandler OutGaugePacket;
        /// <summary>
        /// The gauge message is built from the raw buffer without an InSimId, since it has none: it
        /// is chosen by its length, when its first bytes are not an id the switch dispatches.
        /// </summary>
        private void HandleOutGaugePacket(byte[] message)
        {
            log.Debug("HandleOutGauge called");
            // The full 512-byte buffer is passed in, though only its first 92 bytes came from the
            // datagram.
            var ogpack = new MsgOutGauge(message);

            if (OutGaugePacket != null)
            {
                OutGaugePacket(ogpack);
            }
        }
    }
}
