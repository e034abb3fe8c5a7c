/*
 * Runs a local HTTP server for the tests, shared by every test in a class through IClassFixture.
 * It writes each video's title and random stream files into a temporary folder, picks a free port,
 * starts the server script with python3 and waits until the port accepts connections. It then
 * points the default web proxy at the server so that web requests go through it. Dispose restores
 * the proxy, stops the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace YouTubeConverter.Tests
{
    /// <summary>
    /// Runs stubs/youtube.py on a free port over a folder of three videos that it makes, the third
    /// with no stream, with the proxy pointed at it.
    /// </summary>
    public sealed class YouTubeStandIn : IDisposable
    {
        public const string First = "Video000001", Second = "Video000002", Third = "Video000003";
        public const string FirstTitle = "Tom & Jerry's \"Best\": <Live>";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly IWebProxy previousProxy = WebRequest.DefaultWebProxy;

        public YouTubeStandIn()
        {
            AddVideo(First, FirstTitle, "640x360.mp4", "1280x720.mp4", "176x144.3gp");
            AddVideo(Second, "Second", "320x240.flv", "854x480.webm", "640x360.mp4");
            AddVideo(Third, "Third");
            // Binding port 0 lets the system choose a free port; the listener is then stopped so
            // the server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until one of them holds stubs/youtube.py.
            while (!File.Exists(Path.Combine(root, "stubs", "youtube.py")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            server = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(root, "stubs", "youtube.py"), port, Folder)) { UseShellExecute = false });
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    // Gives up after 101 failed connects, which is about ten seconds of sleeping.
                    if (tries == 100)
                        throw;
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public static string Link(string id)
        {
            return "http://www.youtube.com/watch?v=" + id;
        }

        public string StreamPath(string id, string file)
        {
            return Path.Combine(Folder, id, file);
        }

        private void AddVideo(string id, string title, params string[] streams)
        {
            Directory.CreateDirectory(Path.Combine(Folder, id));
            File.WriteAllText(StreamPath(id, "title.txt"), title);
            // Seeding with the id's hash keeps the contents the same within one process; each file
            // is 1000 to 4999 bytes long.
            Random random = new Random(id.GetHashCode());
            foreach (string stream in streams)
            {
                byte[] bytes = new byte[1000 + random.Next(4000)];
                random.NextBytes(bytes);
                File.WriteAllBytes(StreamPath(id, stream), bytes);
            }
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = previousProxy;
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
