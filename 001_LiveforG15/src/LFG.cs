/*
 * Reads the InSim host, port and player name from an XML configuration file, wires the InSim
 * packet events to handlers, lays out fixed text and bitmap items on one LCD screen, and then
 * keeps the constructor in a sleep loop so the event handlers do all further work. Gauge packets
 * drive the fuel bar, fuel percentage, per-lap consumption, laps-left estimate and a flashing pit
 * warning, and refresh the cars directly ahead and behind. Lap-time packets for the configured
 * player turn the fuel drop since the previous lap into that consumption. Node-lap packets
 * timestamp checkpoints so the gaps to those neighbours can be shown. The connection opens from
 * the Context soft button, and reset() clears race state and re-requests player info.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Threading;
using Microsoft.DirectX.DirectDraw;
using LiveForSpeed.InSim;
using LiveForSpeed.InSim.Events;
using LiveForSpeed.InSim.Configuration;
using EventHandlers = LiveForSpeed.InSim.EventHandlers;
using Mtn.LgLcdFramework;
using System.Xml;

namespace Live_for_G15
{
    class LFG
    {
        /// <summary>
        /// Its events are wired in the constructor, but Initialize is called only from the Context
        /// soft button handler, so no packets arrive until then.
        /// </summary>
        private InSimHandler handler;

        /// <summary>
        /// Roster and ordering used for positions; reset() replaces it with a new Race, while a
        /// clear-race packet empties it in place.
        /// </summary>
        private Race race;
        private State state;
        /// <summary>
        /// Maps keys such as "node40player3" (node, then player id) to the DateTime that player was
        /// last reported at that node; only nodes that are multiples of 10 are stored, and each new
        /// pass overwrites the older stamp.
        /// </summary>
        private Hashtable nodes;

        /// <summary>
        /// The configured player, resolved by name; position and gap work is skipped while this is
        /// null.
        /// </summary>
        private TrackPlayer player;
        /// <summary>
        /// Cars one place ahead of and behind the player, refreshed on each gauge packet and read
        /// by the node-lap handler to compute gaps; null when the player is first or last.
        /// </summary>
        private TrackPlayer playerF;
        private TrackPlayer playerR;

        /// <summary>
        /// Trimmed text of the playername element, compared exactly with incoming player names.
        /// </summary>
        String Cplayername = "";

        private LcdManager myScreen = new LcdManager();
        private LcdOutput myController = new LcdOutput();


        private LcdText lcdFuel = new LcdText();
        private LcdBitmap lcdFuelBitmap = new LcdBitmap();
        private LcdText lcdFuelConsumption = new LcdText();
        private LcdText lcdFuelWarning = new LcdText();
        private LcdText lcdPlace = new LcdText();
        private LcdText lcdNameF = new LcdText();
        private LcdText lcdDistF = new LcdText();
        private LcdText lcdPlaceF = new LcdText();
        private LcdText lcdDistR = new LcdText();
        private LcdText lcdNameR = new LcdText();
        private LcdText lcdPlaceR = new LcdText();
        private LcdText lcdLapsLeft = new LcdText();

        /// <summary>
        /// True while fewer than 2 whole laps of fuel remain; while true each gauge packet toggles
        /// the PIT! text.
        /// </summary>
        bool fuelalert = false;

        /// <summary>
        /// Fuel fraction (0 to 1) at the player's last completed lap; -1 means unset, so the next
        /// valid gauge packet seeds it.
        /// </summary>
        float fuelatlaptime = -1.0f;
        /// <summary>
        /// Fuel fraction used per lap; stays -1 until a lap shows a drop, and consumption and
        /// laps-left stay on their placeholders while it is not positive.
        /// </summary>
        float fuelconsumption = -1.0f;
        /// <summary>
        /// Latest fuel fraction from a gauge packet, read by the lap-time handler when a lap
        /// completes.
        /// </summary>
        float currentfuel = 1.0f;

        /// <summary>
        /// Never returns: after setup it sleeps forever, so Main only regains control through an
        /// exception.
        /// </summary>
        public LFG()
        {
            nodes = new Hashtable();
            race = new Race();

            LFSLib lfs = new LFSLib();
            lfs.Host = new Host();
            lfs.InSim = new InSim();

            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreWhitespace = true;

            XmlReader reader = XmlReader.Create("configuration.txt", xmlReaderSettings);

            // Two reads step past the XML declaration onto the root element; a file without a
            // declaration lands on the next node instead and fails the root check below.
            reader.Read();
            reader.Read();

            if (reader.LocalName.Equals("lfg"))
            {
                // Each matching element gets one more Read onto its text node, whose Value is the
                // setting; a repeated element overwrites the earlier value, and a non-numeric port
                // makes Convert.ToInt32 throw.
                while (reader.Read())
                {
                    if (reader.LocalName.ToString().Equals("host") && reader.NodeType.ToString().Equals("Element"))
                    {
                        reader.Read();
                        lfs.Host.Address = reader.Value;
                    }
                    if (reader.LocalName.ToString().Equals("insimport") && reader.NodeType.ToString().Equals("Element"))
                    {
                        reader.Read();
                        lfs.Host.Port = Convert.ToInt32(reader.Value);
                    }
                    if (reader.LocalName.ToString().Equals("playername") && reader.NodeType.ToString().Equals("Element"))
                    {
                        reader.Read();
                        Cplayername = reader.Value.Trim();
                    }
                }
            }
            else
            {
                // Propagates to Main, which prints the message and ends.
                throw new Exception("Data not found...");
            }
            reader.Close();

            // The local InSim port is fixed here rather than read from the file; node-lap tracking
            // every 100 units feeds handler_RaceTrackNodeLap.
            lfs.InSim.Port = 30000;
            lfs.InSim.GuaranteedDelivery = false;
            lfs.InSim.RaceTrackType = RaceTrackType.NodeLapTracking;
            lfs.InSim.TrackingInterval = 100;
            lfs.InSim.UseKeepAlives = true;
            lfs.InSim.UseSplitMessages = false;
            lfs.InSim.WarningsOff = true;

            // Events are attached before any connection exists; Initialize is left to the Context
            // button.
            handler = new InSimHandler(lfs, false);
            handler.OutGauge += new EventHandlers.OutGaugeHandler(handler_Gauge);
            handler.RaceTrackNodeLap += new EventHandlers.RaceTrackNodeLapPacketHandler(handler_RaceTrackNodeLap);
            handler.RaceTrackLapTime += new EventHandlers.RaceTrackLapTimeHandler(handler_RaceTrackLapTime);

            handler.RaceTrackPlayer += new EventHandlers.RaceTrackNewPlayerJoinHandler(handler_RaceTrackPlayer);
            handler.RaceTrackPlayerLeave += new EventHandlers.RaceTrackPlayerLeaveHandler(handler_RaceTrackPlayerLeave);
            handler.RaceTrackReorder += new EventHandlers.RaceTrackReorderHandler(handler_RaceTrackReorder);
            handler.RaceTrackClearRace += new EventHandlers.RaceTrackClearRaceHandler(handler_RaceTrackClearRace);

            myController.LcdApplicationName = "Live for G15";
            myController.AddScreen(myScreen, "Mainscreen");
            // Background priority while the layout is built; raised to Normal after the first
            // draw.
            myController.Priority = LcdPriority.Background;
            myController.ActiveScreen = myController["Mainscreen"];

            myController.Initialise();

            myController.SoftButtonDown += new SoftButtonDownEventHandler(myController_SoftButtonDown);
            myController.SoftButtonUp += new SoftButtonUpEventHandler(myController_SoftButtonUp);
            myController.Configure += new ConfigureEventHandler(myController_Configure);

            // Frame of the fuel bar: an 80x6 outline at y 36 on a 160x43 transparent bitmap, added
            // before the filled bar so the bar sits inside it.
            Bitmap bitmapFuelBar = new Bitmap(160, 43);
            Graphics GbitmapFuelBar = Graphics.FromImage(bitmapFuelBar);
            GbitmapFuelBar.DrawRectangle(new Pen(new SolidBrush(Color.Black)), 0, 36, 80, 6);
            GbitmapFuelBar.Flush();
            GbitmapFuelBar.Dispose();

            LcdBitmap bitmapfueldescription = new LcdBitmap();
            bitmapfueldescription.Initialise();
            bitmapfueldescription.Bitmap = bitmapFuelBar;
            bitmapfueldescription.Origin = new Point(0, 0);
            bitmapfueldescription.Size = bitmapFuelBar.Size;
            bitmapfueldescription.Visible = true;
            bitmapfueldescription.Transparent = true;
            myScreen.Add(bitmapfueldescription);

            lcdFuelWarning.Initialise();
            lcdFuelWarning.Origin = new Point(110, 25);
            lcdFuelWarning.Transparent = true;
            lcdFuelWarning.Size = new Size(80, 15);
            lcdFuelWarning.Text = "PIT!";
            lcdFuelWarning.Font = new Font("7px3bus", 10);
            // Starts hidden; only the gauge handler shows or toggles it.
            lcdFuelWarning.Visible = false;
            myScreen.Add(lcdFuelWarning);

            Bitmap bitmapFuel = new Bitmap(160, 43);
            Graphics GbitmapFuel = Graphics.FromImage(bitmapFuel);
            // Filled 80x5 bar one pixel inside the frame; the gauge handler sets this item's Width
            // to fuel times 80.
            GbitmapFuel.FillRectangle(new SolidBrush(Color.Black), 0, 37, 80, 5);
            GbitmapFuel.Flush();
            GbitmapFuel.Dispose();

            lcdFuelBitmap.Initialise();
            lcdFuelBitmap.Bitmap = bitmapFuel;
            lcdFuelBitmap.Origin = new Point(0, 0);
            lcdFuelBitmap.Size = bitmapFuel.Size;
            lcdFuelBitmap.Visible = true;
            lcdFuelBitmap.Transparent = true;
            myScreen.Add(lcdFuelBitmap);

            lcdFuel.Initialise();
            // Bottom row at y 36: fuel percent, consumption and laps left, each right-aligned in
            // its own box.
            lcdFuel.Origin = new Point(80, 36);
            lcdFuel.Transparent = true;
            lcdFuel.TextFormat.Alignment = StringAlignment.Far;
            lcdFuel.Size = new Size(31, 11);
            lcdFuel.Text = "--.--";
            lcdFuel.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdFuel);

            lcdFuelConsumption.Initialise();
            lcdFuelConsumption.Origin = new Point(110, 36);
            lcdFuelConsumption.Transparent = true;
            lcdFuelConsumption.TextFormat.Alignment = StringAlignment.Far;
            lcdFuelConsumption.Size = new Size(33, 11);
            lcdFuelConsumption.Text = "-.-/l";
            lcdFuelConsumption.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdFuelConsumption);

            lcdLapsLeft.Initialise();
            lcdLapsLeft.Origin = new Point(137, 36);
            lcdLapsLeft.Transparent = true;
            lcdLapsLeft.TextFormat.Alignment = StringAlignment.Far;
            lcdLapsLeft.Size = new Size(25, 11);
            lcdLapsLeft.Text = "--L";
            lcdLapsLeft.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdLapsLeft);

            // Place row: the player's own place large and centered, neighbours' places small on
            // either side.
            lcdPlaceF.Initialise();
            lcdPlaceF.Origin = new Point(40, 12);
            lcdPlaceF.Transparent = true;
            lcdPlaceF.TextFormat.Alignment = StringAlignment.Far;
            lcdPlaceF.Size = new Size(20, 10);
            lcdPlaceF.Text = "--";
            lcdPlaceF.Font = new Font("6px2bus", 5);
            myScreen.Add(lcdPlaceF);

            lcdPlace.Initialise();
            lcdPlace.Origin = new Point(60, 0);
            lcdPlace.Transparent = true;
            lcdPlace.TextFormat.Alignment = StringAlignment.Center;
            lcdPlace.Size = new Size(40, 20);
            lcdPlace.Text = "--";
            lcdPlace.Font = new Font("6px2bus", 15);
            myScreen.Add(lcdPlace);

            lcdPlaceR.Initialise();
            lcdPlaceR.Origin = new Point(100, 12);
            lcdPlaceR.Transparent = true;
            lcdPlaceR.TextFormat.Alignment = StringAlignment.Near;
            lcdPlaceR.Size = new Size(20, 10);
            lcdPlaceR.Text = "--";
            lcdPlaceR.Font = new Font("6px2bus", 5);
            myScreen.Add(lcdPlaceR);


            // Names of the car ahead on the left and the car behind on the right, without
            // wrapping.
            lcdNameF.Initialise();
            lcdNameF.Origin = new Point(0, 0);
            lcdNameF.Transparent = true;
            lcdNameF.Size = new Size(80, 10);
            lcdNameF.Text = "------------";
            lcdNameF.Font = new Font("6px2bus", 6);
            lcdNameF.TextFormat.FormatFlags = StringFormatFlags.NoWrap;
            myScreen.Add(lcdNameF);

            lcdNameR.Initialise();
            lcdNameR.Origin = new Point(80, 0);
            lcdNameR.Transparent = true;
            lcdNameR.TextFormat.Alignment = StringAlignment.Far;
            lcdNameR.TextFormat.FormatFlags = StringFormatFlags.NoWrap;
            lcdNameR.Size = new Size(80, 10);
            lcdNameR.Text = "------------";
            lcdNameR.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdNameR);

            // Gap to the car ahead on the left and to the car behind on the right, below the
            // names.
            lcdDistF.Initialise();
            lcdDistF.Origin = new Point(0, 12);
            lcdDistF.Transparent = true;
            lcdDistF.Size = new Size(60, 11);
            lcdDistF.Text = "--:--:---";
            lcdDistF.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdDistF);

            lcdDistR.Initialise();
            lcdDistR.Origin = new Point(100, 12);
            lcdDistR.Transparent = true;
            lcdDistR.TextFormat.Alignment = StringAlignment.Far;
            lcdDistR.Size = new Size(60, 11);
            lcdDistR.Text = "--:--:---";
            lcdDistR.Font = new Font("6px2bus", 6);
            myScreen.Add(lcdDistR);

            // First draw shows the placeholder dashes before any data arrives.
            myController.Update(DateTime.Now);
            myController.Draw();
            myController.Priority = LcdPriority.Normal;

            // Keeps the constructor, and so the process, alive while the event handlers run.
            while (true)
            {
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs per OutGauge packet; Context requests them with an interval of 5.
        /// </summary>
        private void handler_Gauge(OutGauge e)
        {
            // Fuel outside 0 to 1 skips the fuel displays and goes straight to the position part.
            if (0.0f <= e.Fuel && e.Fuel <= 1.0f)
            {
                // Example: fuel 0.4375 gives a bar width of round(35.0) = 35 and text "43.75".
                lcdFuelBitmap.Width = (int)Math.Round(e.Fuel * 80);
                lcdFuel.Text = String.Format("{0:0.00}", e.Fuel * 100);

                currentfuel = e.Fuel;

                if (fuelatlaptime < 0)
                {
                    fuelatlaptime = e.Fuel;
                }

                if (fuelconsumption > 0)
                {
                    lcdFuelConsumption.Text = String.Format("{0:0.00}/l", fuelconsumption * 100);
                    // Example: fuel 0.30 and consumption 0.12 give floor(2.5) = 2 laps, no alert;
                    // at fuel 0.20 floor(1.67) = 1, so the alert is set.
                    int laps = (int)Math.Floor(e.Fuel / fuelconsumption);
                    lcdLapsLeft.Text = String.Format("{0:0}l", laps);

                    if (laps < 2)
                    {
                        fuelalert = true;
                    }
                    else
                    {
                        fuelalert = false;
                    }

                    if (fuelalert)
                    {
                        // Toggling on every packet makes the warning flash at the gauge packet
                        // rate.
                        lcdFuelWarning.Visible = !lcdFuelWarning.Visible;
                    }
                    else
                    {
                        lcdFuelWarning.Visible = false;
                    }
                }
            }


            if (player != null)
            {
                // Race positions are zero-based, so 1 is added for display; the neighbours are the
                // entries at one place less and one place more.
                int plyraceposition = race.getpositionByTrackPlayer(player);
                lcdPlace.Text = (plyraceposition + 1) + "";

                playerF = race.getPlayerAtPosition(plyraceposition - 1);

                if (playerF != null)
                {
                    lcdNameF.Text = playerF.info.Playername;
                    lcdPlaceF.Text = (race.getpositionByTrackPlayer(playerF) + 1) + "";
                }
                else
                {
                    // No car on that side: the name is blanked and the place shows a dash.
                    lcdNameF.Text = "";
                    lcdPlaceF.Text = "-";
                }

                playerR = race.getPlayerAtPosition(plyraceposition + 1);

                if (playerR != null)
                {
                    lcdNameR.Text = playerR.info.Playername;
                    lcdPlaceR.Text = (race.getpositionByTrackPlayer(playerR) + 1) + "";
                }
                else
                {
                    lcdNameR.Text = "";
                    lcdPlaceR.Text = "-";
                }
            }



            // Redraw on every packet, even before the player is known.
            myController.Update(DateTime.Now);
            myController.Draw();
        }

        /// <summary>
        /// Only the configured player's laps count. Example: 0.60 at the previous lap and 0.48 now
        /// give consumption 0.12.
        /// </summary>
        private void handler_RaceTrackLapTime(RaceTrackLapTime e)
        {
            if (player != null && e.PlayerId == player.info.PlayerId)
            {
                Console.WriteLine(String.Format("Received a {0:00}:{1:00}.{2:000} lap time from player {3:00}",
                    e.LapTime.Minutes, e.LapTime.Seconds, e.LapTime.Milliseconds, e.Playername));

                // A rise or no change in fuel keeps the previous consumption instead of storing
                // zero or a negative value.
                if (fuelatlaptime > currentfuel)
                {
                    fuelconsumption = fuelatlaptime - currentfuel;
                }

                // The baseline always moves to the current fuel, so measuring restarts after a
                // refuel.
                fuelatlaptime = currentfuel;
            }
        }

        private void handler_RaceTrackNodeLap(RaceTrackNodeLap e)
        {
            // Passes the packet to race before the timestamps below are taken.
            race.addNodes(e);

            NodeLapInfo info;
            int playerAtNode = 0;

            for (int i = 0; i < e.TotalNumberOfPlayers; i++)
            {
                info = (NodeLapInfo)e.LapInfo.GetValue(i);

                // Only every tenth node (0, 10, 20, ...) is timestamped, so gaps change only at
                // those checkpoints.
                if (info.Node % 10 == 0)
                {
                    nodes[String.Format("node{1:0}player{0:0}", info.PlayerId, info.Node)] = DateTime.Now;

                    //We have received data about our player, so save it's node
                    if (player != null && info.PlayerId == player.info.PlayerId)
                    {
                        // If the player is not at such a node in this packet, playerAtNode stays 0
                        // and the gaps are read at node 0.
                        playerAtNode = info.Node;
                    }
                }
            }

            if (player != null)
            {
                DateTime playerDateTime;
                DateTime otherDateTime;
                String hashkey;

                // Needs stamps for both cars at the same node. Example: ahead at 12:00:01.200,
                // player at 12:00:03.450 gives 00:02:250 as minutes:seconds:milliseconds.
                if (playerF != null)
                {
                    hashkey = String.Format("node{1:0}player{0:0}", playerF.info.PlayerId, playerAtNode);
                    if (nodes.ContainsKey(hashkey) && nodes.ContainsKey(String.Format("node{1:0}player{0:0}", player.info.PlayerId, playerAtNode)))
                    {
                        Console.WriteLine("Writing FRONT time");

                        hashkey = String.Format("node{1:0}player{0:0}", player.info.PlayerId, playerAtNode);

                        playerDateTime = (DateTime)nodes[hashkey];
                        otherDateTime = (DateTime)nodes[String.Format("node{1:0}player{0:0}", playerF.info.PlayerId, playerAtNode)];

                        TimeSpan diff = playerDateTime.Subtract(otherDateTime);
                        lcdDistF.Text = String.Format("{0:00}:{1:00}:{2:000}", diff.Minutes, diff.Seconds, diff.Milliseconds);
                    }
                }
                // The subtraction is reversed here, rear stamp minus player stamp, so a car that
                // reaches the node later shows a positive gap.
                if (playerR != null)
                {
                    hashkey = String.Format("node{1:0}player{0:0}", playerR.info.PlayerId, playerAtNode);
                    if (nodes.ContainsKey(hashkey) && nodes.ContainsKey(String.Format("node{1:0}player{0:0}", player.info.PlayerId, playerAtNode)))
                    {
                        Console.WriteLine("Writing REAR time");

                        hashkey = String.Format("node{1:0}player{0:0}", player.info.PlayerId, playerAtNode);

                        playerDateTime = (DateTime)nodes[hashkey];
                        otherDateTime = (DateTime)nodes[String.Format("node{1:0}player{0:0}", playerR.info.PlayerId, playerAtNode)];

                        TimeSpan diff = otherDateTime.Subtract(playerDateTime);
                        lcdDistR.Text = String.Format("{0:00}:{1:00}:{2:000}", diff.Minutes, diff.Seconds, diff.Milliseconds);
                    }
                }
            }

        }

        /// <summary>
        /// Every joining player is added; a name that exactly matches the configured name makes
        /// that entry the tracked player, so a later join with the same name replaces it.
        /// </summary>
        private void handler_RaceTrackPlayer(RaceTrackPlayer e)
        {
            race.addPlayer(e);

            if (e.Playername.Equals(Cplayername))
            {
                player = race.getPlayerByUniqueId(e.PlayerId);
            }
        }

        /// <summary>
        /// Removes the entry from race; the player, playerF and playerR references are left as they
        /// are.
        /// </summary>
        private void handler_RaceTrackPlayerLeave(RaceTrackPlayerLeave e)
        {
            race.removePlayer(e);
        }

        //Run when ordering is changed (or, in our case, loading the track!)
        private void handler_RaceTrackReorder(RaceTrackReorder e)
        {
            // Clears all state and re-requests player info, so the roster is rebuilt from the join
            // events that follow.
            reset();
        }

        private void handler_RaceTrackClearRace(RaceTrackClearRace e)
        {
            // Empties the roster in place; the tracked player, fuel figures and node stamps are
            // kept.
            race.clear();
        }

        private void myController_Configure()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void myController_SoftButtonDown(LcdButton buttons)
        {
            //Reset
            if (buttons == LcdButton.Configure)
            {
                reset();
            }

            // Connects only when not already connected: opens InSim, posts a message, requests
            // gauge packets, then reset() asks for every current player.
            if (buttons == LcdButton.Context && !handler.State.Equals(InSimHandler.HandlerState.Connected))
            {
                handler.Initialize();
                handler.SendMessageToConnection("Live for G15 connected", 0);
                handler.RequestOutGauge(5);

                myController.Priority = LcdPriority.Normal;
                reset();
            }

            //Exit application
            if (buttons == LcdButton.Menu)
            {
                // Menu closes the InSim connection if open, removes the LCD screens and exits with
                // code 1.
                if(handler.State.Equals(InSimHandler.HandlerState.Connected)) handler.Close();

                if (myController.IsConnected)
                {
                    myController.RemoveAllScreens();
                }

                Environment.Exit(1);
            }

            // Redraw after any button so changes show at once.
            myController.Update(DateTime.Now);
            myController.Draw();
        }

        private void myController_SoftButtonUp(LcdButton buttons)
        {

        }

        /// <summary>
        /// Puts race, node stamps, player references and fuel figures back to their starting
        /// values, with -1 marking fuel figures as unset; the LCD texts keep their last values
        /// until new packets overwrite them.
        /// </summary>
        private void reset()
        {
            race = new Race();
            state = null;
            nodes = new Hashtable();

            playerF = null;
            player = null;
            playerR = null;

            fuelatlaptime = -1.0f;
            fuelconsumption = -1.0f;
            currentfuel = 1.0f;

            fuelalert = false;


            // Runs before the requests below, so on a fresh Race this finds nothing and the player
            // event does the work; after them, the answers would change the list while it is read.
            player = race.getPlayerByPlayername(Cplayername);

            // Requests info for ids 0 up to NumberOfPlayer minus 1; each answer arrives as a
            // player event, which re-adds the car and can re-resolve the tracked player by name.
            for (int uniqueId = 0; uniqueId < handler.CurrentLFSState.NumberOfPlayer; uniqueId++)
            {
                handler.RequestRaceTrackingPlayerInfo(uniqueId);
            }
        }

        /// <summary>
        /// Any exception during setup, such as a missing or malformed configuration file, is
        /// printed and the program ends.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                new LFG();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }

    /// <summary>
    /// Two pixel depths, 16 and 32 bits per pixel.
    /// </summary>
    public enum BitsPerPixel
    {
        Bpp16,
        Bpp32
    }

    //This can be used to provide a custom rendering onto the Overlay's surface
    public delegate void OverlayRenderCallback(Device device, Surface overalySurface);

}
