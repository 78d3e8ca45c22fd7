using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using LfsGame;
using LiveForSpeed.InSim;
using Live_for_G15;
using Mtn.LgLcdFramework;
using Xunit;

/// <summary>
/// Runs LFG as the program does, in a folder holding the shipped configuration.txt, against the
/// game stand-in on its port; soft keys go in through standard input and the screen is read from
/// LFG's own controls. The constructor never returns, so it runs on a background thread.
/// </summary>
public class ProgramTests : IDisposable
{
    static readonly Assembly Program = typeof(TrackPlayer).Assembly;
    static readonly Type Lfg = Program.GetType("Live_for_G15.LFG");
    readonly Game game = new Game(29999);
    readonly Keys keys = new Keys();
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    object lfg;

    /// <summary>
    /// Standard input that the test types into; ended, it lets the soft-key thread finish, and
    /// Ended is set once that thread is done with its last key.
    /// </summary>
    class Keys : TextReader
    {
        public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();
        public readonly ManualResetEvent Ended = new ManualResetEvent(false);

        public override string ReadLine()
        {
            string line;
            if (Lines.TryTake(out line, -1))
            {
                return line;
            }
            Ended.Set();
            return null;
        }
    }

    public ProgramTests()
    {
        Directory.SetCurrentDirectory(Folder(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Program.Location), "configuration.txt"))));
        Console.SetIn(keys);
        Console.SetOut(output);
    }

    public void Dispose()
    {
        // The screen is drawn with libgdiplus: no thread may be drawing when the listener is
        // stopped or the next test's program starts, so the keys and the gauge stop first.
        keys.Lines.CompleteAdding();
        game.Close();
        if (lfg != null)
        {
            keys.Ended.WaitOne(5000);
            Thread.Sleep(200);
            InSimHandler handler = Field<InSimHandler>("handler");
            if (handler.State == InSimHandler.HandlerState.Connected)
            {
                handler.Close();
            }
        }
        Console.SetOut(console);
    }

    static string Folder(string configuration)
    {
        string folder = Path.Combine(Path.GetTempPath(), "lfg-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "configuration.txt"), configuration);
        return folder;
    }

    T Field<T>(string name)
    {
        return (T)Lfg.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lfg);
    }

    string Text(string control)
    {
        return Field<LcdText>(control).Text;
    }

    void WaitForText(string control, string text)
    {
        LibraryTests.WaitFor(() => Text(control) == text, control + " shows " + text + ", not " + Text(control));
    }

    void Start()
    {
        lfg = FormatterServices.GetUninitializedObject(Lfg);
        new Thread(() =>
        {
            try
            {
                Lfg.GetConstructor(Type.EmptyTypes).Invoke(lfg, null);
            }
            catch (TargetInvocationException)
            {
                // Aborted when the test run ends.
            }
        }) { IsBackground = true }.Start();
        LibraryTests.WaitFor(() => Field<LcdOutput>("myController")?.Priority == LcdPriority.Normal, "the screen is drawn");
    }

    void Connect()
    {
        keys.Lines.Add("Context");
        LibraryTests.WaitFor(() => LibraryTests.Text(output).Contains("< GAU 5"), "OutGauge requested");
    }

    /// <summary>
    /// Three cars the game knows before the program connects, our car (Driver) in the middle.
    /// </summary>
    void Race()
    {
        game.Execute("NPL uname=a pname=Ahead id=0 plynum=0");
        game.Execute("NPL uname=b pname=Behind id=1 plynum=2");
        game.Execute("NPL uname=d pname=Driver id=2 plynum=1");
        game.Execute("OG fuel=0.45");
        Start();
        Connect();
        WaitForText("lcdPlace", "3");
        game.Execute("NLP nodes=200 finish=0 players=3 info=20:1:0:0,10:1:1:2,15:1:2:1");
        WaitForText("lcdPlace", "2");
    }

    static string Run(string folder, params string[] keysAfterStart)
    {
        Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Program.Location + "\"")
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        });
        var stdout = program.StandardOutput.ReadToEndAsync();
        var stderr = program.StandardError.ReadToEndAsync();
        if (keysAfterStart.Length > 0)
        {
            LibraryTests.WaitFor(() => File.Exists(Path.Combine(folder, "lcd.png")), "the screen is drawn");
            foreach (string key in keysAfterStart)
            {
                program.StandardInput.WriteLine(key);
                Thread.Sleep(300);
            }
        }
        if (!program.WaitForExit(10000))
        {
            program.Kill();
        }
        Assert.True(program.HasExited);
        return stdout.Result + stderr.Result;
    }

    [Fact]
    public void StartDrawsThePlaceholdersAndStopsOnAnotherRoot()
    {
        Start();
        Assert.Equal(new[] { "--", "--.--", "-.-/l", "--L", "--:--:---", "------------" },
            new[] { Text("lcdPlace"), Text("lcdFuel"), Text("lcdFuelConsumption"), Text("lcdLapsLeft"), Text("lcdDistF"), Text("lcdNameR") });
        Assert.False(Field<LcdText>("lcdFuelWarning").Visible);

        string other = Folder("<?xml version=\"1.0\"?>\n<settings><host>127.0.0.1</host></settings>");
        Assert.Contains("Data not found...", Run(other));
    }

    [Fact]
    public void ContextConnectsGreetsAndAsksForGaugeAndPlayers()
    {
        game.Execute("NPL pname=Driver id=0");
        game.Execute("NPL pname=Other id=1");
        Start();
        Connect();
        Assert.Contains("< MTC to connection 0: Live for G15 connected", LibraryTests.Text(output));
        LibraryTests.WaitFor(() => LibraryTests.Text(output).Contains("< NPL 1"), "every player asked for");
        WaitForText("lcdNameR", "Other");

        string silent = Folder("<?xml version=\"1.0\"?>\n<lfg><host>127.0.0.1</host><insimport>31005</insimport><playername>D</playername></lfg>");
        using (new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 31005)))
        {
            Assert.Contains("NoVersion", Run(silent, "Context"));
        }
    }

    [Fact]
    public void GaugeDrawsTheFuelBarAndIgnoresFuelOutOfRange()
    {
        game.Execute("OG fuel=0.45");
        Start();
        Connect();
        WaitForText("lcdFuel", "45.00");
        Assert.Equal(36, Field<LcdBitmap>("lcdFuelBitmap").Width);
        game.Execute("OG fuel=1.5");
        Thread.Sleep(300);
        Assert.Equal("45.00", Text("lcdFuel"));
    }

    [Fact]
    public void LapOfOurCarMeasuresFuelPerLapAndWarnsBelowTwoLaps()
    {
        Race();
        game.Execute("OG fuel=0.30");
        WaitForText("lcdFuel", "30.00");
        game.Execute("LAP pname=Ahead id=0");
        Thread.Sleep(200);
        Assert.Equal("-.-/l", Text("lcdFuelConsumption"));
        game.Execute("LAP pname=Driver id=2 min=1 sec=20");
        WaitForText("lcdFuelConsumption", "15.00/l");
        WaitForText("lcdLapsLeft", "2l");
        Assert.False(Field<LcdText>("lcdFuelWarning").Visible);

        game.Execute("OG fuel=0.2");
        WaitForText("lcdLapsLeft", "1l");
        LcdText warning = Field<LcdText>("lcdFuelWarning");
        LibraryTests.WaitFor(() => warning.Visible, "PIT! shown");
        LibraryTests.WaitFor(() => !warning.Visible, "PIT! blinks");

        // A refuel during the lap keeps the consumption measured before.
        game.Execute("OG fuel=0.9");
        WaitForText("lcdFuel", "90.00");
        game.Execute("LAP pname=Driver id=2");
        WaitForText("lcdLapsLeft", "6l");
        Assert.Equal("15.00/l", Text("lcdFuelConsumption"));
    }

    [Fact]
    public void RaceOrderShowsTheCarsAheadAndBehind()
    {
        Race();
        Assert.Equal(new[] { "Ahead", "1", "Behind", "3" }, new[] { Text("lcdNameF"), Text("lcdPlaceF"), Text("lcdNameR"), Text("lcdPlaceR") });

        game.Execute("PLL pname=Ahead id=0");
        WaitForText("lcdPlace", "1");
        Assert.Equal(new[] { "", "-" }, new[] { Text("lcdNameF"), Text("lcdPlaceF") });

        game.Execute("CLR");
        game.Execute("REO players=2");
        LibraryTests.WaitFor(() => LibraryTests.Text(output).Split(new[] { "< NPL 2" }, StringSplitOptions.None).Length == 3, "players asked for again");
        game.Execute("NLP nodes=200 finish=0 players=2 info=10:1:1:1,15:1:2:0");
        WaitForText("lcdNameR", "Behind");
        Assert.Equal("1", Text("lcdPlace"));
    }

    [Fact]
    public void NodeLapPacketsGiveTheGapsAtTheSameNode()
    {
        Race();
        Thread.Sleep(150);
        game.Execute("NLP nodes=200 finish=0 players=3 info=25:1:0:0,15:1:1:2,20:1:2:1");
        LibraryTests.WaitFor(() => Text("lcdDistF") != "--:--:---", "front gap shown");
        TimeSpan gap = TimeSpan.ParseExact(Text("lcdDistF"), @"mm\:ss\:fff", null);
        Assert.InRange(gap.TotalMilliseconds, 100, 2000);
        Assert.Equal("--:--:---", Text("lcdDistR"));

        game.Execute("NLP nodes=200 finish=0 players=3 info=25:1:0:0,20:1:1:2,20:1:2:1");
        WaitForText("lcdDistR", "00:00:000");
    }

    [Fact]
    public void ConfigureResetsBeforeAndAfterConnecting()
    {
        game.Execute("NPL pname=Driver id=0");
        Start();
        keys.Lines.Add("Configure");
        Connect();
        LibraryTests.WaitFor(() => LibraryTests.Text(output).Contains("< NPL 0"), "players asked for");
        game.Execute("NLP nodes=200 finish=0 players=1 info=10:1:0:0");
        LibraryTests.WaitFor(() => Field<System.Collections.Hashtable>("nodes").Count == 1, "node stored");

        keys.Lines.Add("Configure");
        LibraryTests.WaitFor(() => Field<System.Collections.Hashtable>("nodes").Count == 0, "gaps cleared");
        LibraryTests.WaitFor(() => LibraryTests.Text(output).Split(new[] { "< NPL 0" }, StringSplitOptions.None).Length == 3, "players asked for again");
        Assert.Equal(-1f, Field<float>("fuelconsumption"));
    }

    [Fact]
    public void MenuClosesTheConnectionAndEnds()
    {
        string folder = Folder("<?xml version=\"1.0\"?>\n<lfg><host>127.0.0.1</host><insimport>29999</insimport><playername>D</playername></lfg>");
        Run(folder, "Context", "Menu");
        Assert.Contains("< ISC", LibraryTests.Text(output));
    }
}
