// Stand-in for the racing game Live for Speed, a host program that is not rebuilt here: only its
// InSim side over UDP, laid out as in PROTOCOL.md. It answers the library's requests from what it
// keeps, and each line typed on standard input sends one packet of the game's side, made from the
// values typed (see Layouts). It drives nothing: there is no race, only the packets a race sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace LfsGame
{
    public class Game
    {
        /// <summary>
        /// The fields of each packet after its 4-byte id, as name:type. Types: b u8, w u16, i i32,
        /// u u32, f f32, h i16, sN a text of N bytes, N*types N entries of those numbers (typed as
        /// a:b:c,d:e:f). Fields named _ are spare; verify is filled in with a new VerifyId. OG is
        /// OutGauge, which has no id. A field left out is sent as 0 or an empty text.
        /// </summary>
        public static readonly Dictionary<string, string> Layouts = new Dictionary<string, string>
        {
            { "VER", "version:s8 product:s6 insimver:w" },
            { "ACK", "verify:i" },
            { "STA", "speed:f flags:w cam:b view:b players:b conns:b finished:b race:b qual:b laps:b _:b _:b track:s6 weather:b wind:b" },
            { "MSO", "msg:s64" },
            { "MSS", "uname:s24 pname:s24 msg:s64" },
            { "ISM", "host:b _:b _:b _:b name:s32" },
            { "MPE", "_:i" },
            { "VTN", "conn:b vote:b _:b _:b" },
            { "VTC", "_:i" },
            { "VTA", "vote:i" },
            { "RST", "laps:b qual:b players:b _:b track:s6 weather:b wind:b _:b _:b verify:w" },
            { "REN", "verify:i" },
            { "CLR", "verify:i" },
            { "NCN", "uname:s24 pname:s24 admin:b _:b _:b _:b conn:b total:b verify:w" },
            { "CNL", "uname:s24 pname:s24 conn:b total:b verify:w" },
            { "NPL", "uname:s24 pname:s24 plate:s8 car:s32 flags:w type:b id:b plynum:b total:b verify:w" },
            { "PLP", "uname:s24 pname:s24 id:b _:b _:b _:b plynum:b total:b verify:w" },
            { "PLL", "uname:s24 pname:s24 id:b _:b _:b _:b plynum:b total:b verify:w" },
            { "CPR", "uname:s24 oldname:s24 newname:s24 plate:s8 id:b _:b verify:w" },
            { "LAP", "uname:s24 pname:s24 car:s32 min:b sec:b hun:b tho:b plynum:b id:b verify:w" },
            { "SP1", "min:b sec:b hun:b tho:b plynum:b id:b verify:w" },
            { "SP2", "min:b sec:b hun:b tho:b plynum:b id:b verify:w" },
            { "SP3", "min:b sec:b hun:b tho:b plynum:b id:b verify:w" },
            { "RES", "uname:s24 pname:s24 plate:s8 car:s32 _:i hours:w _:w laps:w flags:w confirm:b stops:b type:b id:b min:b sec:b hun:b tho:b bestmin:b bestsec:b besthun:b besttho:b result:b results:b verify:w" },
            { "REO", "info:32*bb _:b players:b verify:w" },
            { "NLP", "nodes:w finish:w players:b _:b _:b _:b info:8*wwbb" },
            { "MCI", "nodes:w finish:w players:b first:b _:b _:b info:8*wwbbbbiiiwwwh" },
            { "CPP", "x:i y:i z:i heading:w pitch:w roll:w view:b cam:b fov:f time:w flags:w" },
            { "RTP", "time:i" },
            { "OG", "time:u car:s4 flags:w gear:b _:b speed:f rpm:f turbo:f engtemp:f fuel:f oilpress:f _:f _:f _:f throttle:f brake:f clutch:f display1:s16 display2:s16" },
        };

        static readonly string[] InitFlags = { "RaceTracking", "Guarantee", "SplitMessage", "NoWarnings", "KeepAlive", "MciNotNlp" };

        readonly UdpClient socket;
        IPEndPoint reply;
        int verifyId;
        Timer gauge;

        /// <summary>
        /// The last values typed for each id; VER, ISM, STA and OG answers are made from them.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> kept = new Dictionary<string, Dictionary<string, string>>();
        readonly Dictionary<int, Dictionary<string, string>> players = new Dictionary<int, Dictionary<string, string>>();
        readonly HashSet<int> connections = new HashSet<int>();

        /// <summary>
        /// Listens for InSim on this machine's loopback address.
        /// </summary>
        public Game(int port)
        {
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Thread receiver = new Thread(Receive);
            receiver.IsBackground = true;
            receiver.Start();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 29999;
            Game game = new Game(port);
            Console.WriteLine("Game stand-in: InSim on 127.0.0.1:{0}. Type a packet id and its fields as name=value, or ? for the list.", port);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                game.Execute(line);
            }
            game.Close();
        }

        public void Close()
        {
            lock (kept)
            {
                gauge?.Dispose();
                gauge = null;
                socket.Close();
            }
        }

        /// <summary>
        /// One typed line: the id and its fields as name=value ("quoted" for a text with spaces).
        /// </summary>
        public void Execute(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string id = words[0].ToUpperInvariant();
            if (id.Length == 0)
            {
                return;
            }
            if (!Layouts.ContainsKey(id))
            {
                foreach (KeyValuePair<string, string> layout in Layouts)
                {
                    Console.WriteLine("{0} {1}", layout.Key, layout.Value);
                }
                return;
            }

            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (Match field in Regex.Matches(words.Length > 1 ? words[1] : "", "(\\w+)=(\"[^\"]*\"|\\S*)"))
            {
                values[field.Groups[1].Value.ToLowerInvariant()] = field.Groups[2].Value.Trim('"');
            }

            lock (kept)
            {
                foreach (KeyValuePair<string, string> value in values)
                {
                    Kept(id)[value.Key] = value.Value;
                }
                Dictionary<string, string> state = Kept("STA");
                switch (id)
                {
                    case "OG":
                        return;
                    case "STA":
                        values = State();
                        break;
                    case "NPL":
                        players[Number(values, "id")] = values;
                        break;
                    case "PLL":
                        players.Remove(Number(values, "id"));
                        break;
                    case "NCN":
                        connections.Add(Number(values, "conn"));
                        break;
                    case "CNL":
                        connections.Remove(Number(values, "conn"));
                        break;
                    case "RST":
                        foreach (string name in new[] { "laps", "qual", "track", "weather", "wind" })
                        {
                            if (values.ContainsKey(name))
                            {
                                state[name] = values[name];
                            }
                        }
                        state["race"] = Number(values, "laps") > 0 ? "1" : "2";
                        break;
                    case "REN":
                        state["race"] = "0";
                        break;
                }
                Send(id, values);
            }
        }

        Dictionary<string, string> Kept(string id)
        {
            if (!kept.ContainsKey(id))
            {
                kept[id] = new Dictionary<string, string>();
            }
            return kept[id];
        }

        /// <summary>
        /// The state typed last, with the players and connections counted from those typed.
        /// </summary>
        Dictionary<string, string> State()
        {
            Dictionary<string, string> state = new Dictionary<string, string>(Kept("STA"));
            // Players and connections are counted only from the NPL/PLL and NCN/CNL lines typed
            // here, not from anyone in a race as in the game, and these counts overwrite any
            // players= or conns= typed for STA.
            state["players"] = players.Count.ToString();
            state["conns"] = connections.Count.ToString();
            return state;
        }

        static int Number(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) && value.Length > 0 ? int.Parse(value) : 0;
        }

        void Receive()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = null;
                    byte[] data = socket.Receive(ref sender);
                    lock (kept)
                    {
                        Answer(data, sender);
                    }
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // Close ends the loop.
            }
        }

        void Answer(byte[] data, IPEndPoint sender)
        {
            string id = Encoding.ASCII.GetString(data, 0, 3);
            int value = data.Length >= 8 ? BitConverter.ToInt32(data, 4) : 0;
            switch (id)
            {
                case "ISI":
                    reply = new IPEndPoint(sender.Address, BitConverter.ToUInt16(data, 4));
                    string flags = string.Join(", ", InitFlags.Where((name, bit) => (data[6] & (1 << bit)) != 0));
                    Console.WriteLine("< ISI replies to port {0}, flags: {1}, interval {2} ms", reply.Port, flags, BitConverter.ToUInt16(data, 8));
                    break;
                case "MTC":
                    // The text is only printed to the console. The game would show it to that
                    // connection.
                    Console.WriteLine("< MTC to connection {0}: {1}", data[4], Encoding.Default.GetString(data, 8, 64).TrimEnd('\0'));
                    break;
                case "SCC":
                    // The camera request is only printed. Unlike the game, the stub changes no
                    // view, so later STA replies still carry the typed view and cam values.
                    Console.WriteLine("< SCC view player {0}, camera {1}", data[4], data[5]);
                    break;
                default:
                    Console.WriteLine("< {0} {1}", id, value);
                    break;
            }
            switch (id)
            {
                case "VER":
                case "ISM":
                    Send(id, Kept(id));
                    break;
                case "SST":
                    Send("STA", State());
                    break;
                case "NPL":
                    if (players.ContainsKey(value))
                    {
                        Send("NPL", players[value]);
                    }
                    break;
                case "GAU":
                    gauge?.Dispose();
                    // Each tick resends the last typed OG values unchanged, where the game would
                    // send live readings.
                    gauge = value > 0 ? new Timer(SendGauge, null, 0, value * 10) : null;
                    break;
                case "ISC":
                    gauge?.Dispose();
                    gauge = null;
                    reply = null;
                    break;
            }
        }

        void SendGauge(object unused)
        {
            lock (kept)
            {
                if (gauge != null)
                {
                    Send("OG", Kept("OG"));
                }
            }
        }

        void Send(string id, Dictionary<string, string> values)
        {
            if (reply == null)
            {
                Console.WriteLine("No InSim connection: nothing sent.");
                return;
            }
            values = new Dictionary<string, string>(values);
            if (Layouts[id].Contains("verify:"))
            {
                values["verify"] = (++verifyId).ToString();
            }
            byte[] packet = Encode(id, values);
            socket.Send(packet, packet.Length, reply);
        }

        /// <summary>
        /// The packet's bytes: the id (none for OG), then each field of its layout, little-endian.
        /// </summary>
        static byte[] Encode(string id, Dictionary<string, string> values)
        {
            MemoryStream bytes = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(bytes);
            if (id != "OG")
            {
                writer.Write(Encoding.ASCII.GetBytes(id + "\0"));
            }
            foreach (string field in Layouts[id].Split(' '))
            {
                string[] nameAndType = field.Split(':');
                string type = nameAndType[1];
                string value;
                values.TryGetValue(nameAndType[0], out value);
                value = value ?? "";
                if (type[0] == 's')
                {
                    byte[] text = new byte[int.Parse(type.Substring(1))];
                    byte[] typed = Encoding.Default.GetBytes(value);
                    Array.Copy(typed, text, Math.Min(typed.Length, text.Length));
                    writer.Write(text);
                }
                else if (type.Contains("*"))
                {
                    string[] countAndTypes = type.Split('*');
                    string[] entries = value.Split(',');
                    for (int i = 0; i < int.Parse(countAndTypes[0]); i++)
                    {
                        string[] numbers = i < entries.Length ? entries[i].Split(':') : new string[0];
                        for (int j = 0; j < countAndTypes[1].Length; j++)
                        {
                            WriteNumber(writer, countAndTypes[1][j], j < numbers.Length ? numbers[j] : "");
                        }
                    }
                }
                else
                {
                    WriteNumber(writer, type[0], value);
                }
            }
            return bytes.ToArray();
        }

        static void WriteNumber(BinaryWriter writer, char type, string value)
        {
            double number = value.Length > 0 ? double.Parse(value, CultureInfo.InvariantCulture) : 0;
            switch (type)
            {
                case 'b': writer.Write((byte)number); break;
                case 'w': writer.Write((ushort)number); break;
                case 'h': writer.Write((short)number); break;
                case 'i': writer.Write((int)number); break;
                case 'u': writer.Write((uint)number); break;
                case 'f': writer.Write((float)number); break;
            }
        }
    }
}
