using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Binance_BOT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Binance_BOT.Tests
{
    /// <summary>
    /// One App is shared by all tests in the "app" collection. Parallel runs are off because the
    /// tests share Binance's static state and one form.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }

    /// <summary>
    /// Starts the exchange's stand-in on a free port and the program as Program.Main starts it, with
    /// its desktop folder in a temporary directory; stops both at the end.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string Key = "test-key", Secret = "test-secret";
        public readonly string Url, Stream, Config;
        public readonly Form1 Form;
        private readonly Process stub;

        public App()
        {
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/api/";
            Stream = "ws://127.0.0.1:" + port + "/ws/";
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Binance_BOT.sln"))) root = Path.GetDirectoryName(root);
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "ExchangeStub", "bin"), "ExchangeStub.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            stub = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {port} {Key} {Secret}") { UseShellExecute = false });
            Until(() => { try { return new WebClient().DownloadString(Url + "v1/ping") == "{}"; } catch (WebException) { return false; } });

            Connect();
            string desktop = Path.Combine(Path.GetTempPath(), "bot-desktop-" + port);
            Directory.CreateDirectory(desktop);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            Config = Path.Combine(desktop, "bot.cfg");
            // Main runs on its own STA thread, as Windows Forms needs. The thread is a background
            // thread so it cannot keep the test process alive.
            var ui = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Invoke on the form needs a created handle, so this waits for one.
            Until(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated && Application.OpenForms[0].Visible);
            Form = (Form1)Application.OpenForms[0];
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The port is only known to be free at this moment, since it is released before
            // return.
            listener.Stop();
            return port;
        }

        public static void Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("condition not met in " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        /// <summary>Points class Binance at the stand-in with the right credentials.</summary>
        public void Connect(string secret = Secret)
        {
            Binance.apiPath = Url;
            Binance.Init(Key, secret);
        }

        public T Ui<T>(Func<T> read) => (T)Form.Invoke(read);

        public void Ui(Action act) => Form.Invoke(act);

        public T Field<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Form);

        public void SetField(string name, object value) => typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).SetValue(Form, value);

        /// <summary>Calls a private member of the form on its UI thread.</summary>
        public object Call(string name, params object[] args) => Ui(() => typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));

        public void Click(string button) => Ui(() => Field<Button>(button).PerformClick());

        public string Log => Ui(() => Field<RichTextBox>("logBox").Text);

        /// <summary>Writes the data file: key, secret, REST base, stream base and the grid rows.</summary>
        public void WriteConfig(string secret, params string[] rows) =>
            File.WriteAllLines(Config, new[] { Key, secret, Url, Stream }.Concat(rows));

        /// <summary>Loads the data file through the load button, from a clear log.</summary>
        public void Load(string secret, params string[] rows)
        {
            WriteConfig(secret, rows);
            Ui(() => Field<RichTextBox>("logBox").Clear());
            Click("loadButton");
        }

        /// <summary>
        /// The overload is chosen by the runtime types of args, so no argument may be null.
        /// </summary>
        public static async Task<T> Private<T>(string name, params object[] args) =>
            await (Task<T>)typeof(Binance).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(null, args);

        public void Dispose()
        {
            try { Ui(() => Form.Close()); } catch (Exception) { }
            try { stub.Kill(); } catch (Exception) { }
        }
    }
}
