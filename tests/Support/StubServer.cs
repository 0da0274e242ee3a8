using AntiMalwareToolkit.Settings;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Xunit;

namespace AntiMalwareToolkit.Tests.Support
{
    [CollectionDefinition("stub server")]
    public class StubServerCollection : ICollectionFixture<StubServer>
    {
    }

    /// <summary>
    /// Runs stubs/server.py on a free port, with the program's home, settings and the stand-ins'
    /// log in a temporary folder, and stubs/bin first on PATH.
    /// </summary>
    public sealed class StubServer : IDisposable
    {
        public static readonly string Root = FindRoot();

        private readonly Process server;

        public StubServer()
        {
            Folder = Path.Combine(Path.GetTempPath(), "amt-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "home"));
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Folder, "home"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("STUB_LOG", ProgramsLog);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            Port = FreePort();

            // The server's request log is not wanted in the test output.
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", "server.py")}\" {Port} \"{Path.Combine(Folder, "server")}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            WaitForPort(Port);

            // The program's certificate store is not touched: only the stub's certificate is trusted.
            var certificate = new X509Certificate2(Path.Combine(Folder, "server", "cert.pem"));
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) => cert.GetCertHashString() == certificate.GetCertHashString();
        }

        public string Folder { get; }

        public int Port { get; }

        public string ProgramsLog => Path.Combine(Folder, "programs.log");

        public string Reports => Path.Combine(Folder, "server", "reports");

        public string Downloads => Program.DefaultDownloadPath;

        private string Data => Path.Combine(Folder, "server", "data");

        /// <summary>
        /// Writes a settings file that points the proxy at the stub server (or at port), then loads it
        /// and applies the proxy as Program.Main does.
        /// </summary>
        public void Start(bool autoUpdate = true, bool useCategories = false, bool openFolder = false, bool purge = false, int? port = null)
        {
            Program.Settings = new AppSettings
            {
                AutoUpdate = autoUpdate,
                UseCategories = useCategories,
                OpenDownloadFolder = openFolder,
                PurgeDownloads = purge,
                ProxyEnabled = true,
                ProxyAddress = "127.0.0.1",
                ProxyPort = port ?? Port
            };
            SettingsManager.SaveSettings();
            SettingsManager.LoadSettings();
            WebRequest.DefaultWebProxy = WebCheck.Proxy;
            Program.UpdateAvailable = false;

            File.WriteAllText(ProgramsLog, "");
            foreach (var folder in new[] { Downloads, Data })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Has the server send content for the data file name (such as repositories.json) in place of
        /// the one in stubs/data, until the next Start.
        /// </summary>
        public void Serve(string name, string content)
        {
            Directory.CreateDirectory(Data);
            File.WriteAllText(Path.Combine(Data, name), content);
        }

        public string[] ProgramsStarted() => File.ReadAllLines(ProgramsLog);

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// A port on this machine that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WaitForPort(int port)
        {
            for (var i = 0; i < 300; i++)
            {
                try
                {
                    using var client = new TcpClient("127.0.0.1", port);
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }

            throw new TimeoutException("stub server did not start");
        }

        private static string FindRoot()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }

            return folder;
        }
    }
}
