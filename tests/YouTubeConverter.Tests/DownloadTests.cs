/*
 * Tests downloads through the main form and the downloader against the local server that the
 * fixture shares. Each test saves into its own temporary folder, which is deleted afterwards,
 * while DialogAnswers answers modal dialogs in order and the test pumps the message loop.
 * Downloads run asynchronously in frmFileDownloader windows, so the tests wait until none is open
 * before checking files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YouTupeConverter;
using static YouTubeConverter.Tests.YouTubeStandIn;

namespace YouTubeConverter.Tests
{
    public class DownloadTests : IClassFixture<YouTubeStandIn>, IDisposable
    {
        private readonly YouTubeStandIn youTube;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder.
        /// </summary>
        private readonly string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DownloadTests(YouTubeStandIn youTube)
        {
            this.youTube = youTube;
            Directory.CreateDirectory(target);
        }

        public void Dispose()
        {
            Directory.Delete(target, true);
        }

        /// <summary>
        /// Pasting puts the newest link first, so the queue holds Second and then First; every item
        /// is selected so that Download acts on both.
        /// </summary>
        private static FormDriver QueueBothVideos()
        {
            FormDriver app = new FormDriver();
            app.Paste(Link(First));
            app.Paste(Link(Second));
            foreach (ListViewItem item in app.Queue.Items)
                item.Selected = true;
            return app;
        }

        /// <summary>Pumps the message loop until done holds, for 30 seconds at most.</summary>
        private static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void WaitForDownloads()
        {
            // A download window disposes itself once its file is complete, so no open window means
            // all are finished; the assert fails if the 30 seconds ran out first.
            PumpUntil(() => !Application.OpenForms.OfType<frmFileDownloader>().Any());
            Assert.Empty(Application.OpenForms.OfType<frmFileDownloader>());
        }

        [Fact]
        public void DownloadsAStreamOfTheChosenFormatForEachSelectedLink()
        {
            string first = Path.Combine(target, "first.3gp");
            using (FormDriver app = QueueBothVideos())
            using (DialogAnswers dialogs = new DialogAnswers("OK", first))
            {
                // Index 2 is "3gp", which sets the save dialog's filter to 3GP files.
                app.Get<ComboBox>("cbxvideoFormat").SelectedIndex = 2;
                app.Click("btnDownload");
                WaitForDownloads();

                Assert.Equal("3GP Files|*.3gp", app.Get<SaveFileDialog>("saveFileDialog1").Filter);
                // Second heads the queue and has no .3gp stream, so its message comes first;
                // First's save dialog then offers a name built from its escaped title.
                Assert.Equal(new[] { "This url '" + Link(Second) + "' has no .3gp stream.", "Tom &amp; Jerry's 'Best'- (Live)" }, dialogs.Seen);
                Assert.Equal(new[] { first }, Directory.GetFiles(target));
                Assert.Equal(File.ReadAllBytes(youTube.StreamPath(First, "176x144.3gp")), File.ReadAllBytes(first));
            }
        }

        [Fact]
        public void CancellingTheFirstSaveDialogStillDownloadsTheSecond()
        {
            string first = Path.Combine(target, "first.mp4");
            using (FormDriver app = QueueBothVideos())
            using (DialogAnswers dialogs = new DialogAnswers("", first))
            {
                // The empty first answer cancels Second's save dialog; First is still saved, as
                // its 1280x720 mp4.
                app.Click("btnDownload");
                WaitForDownloads();

                Assert.Equal(2, dialogs.Seen.Count);
                Assert.Equal(new[] { first }, Directory.GetFiles(target));
                Assert.Equal(File.ReadAllBytes(youTube.StreamPath(First, "1280x720.mp4")), File.ReadAllBytes(first));
            }
        }

        [Fact]
        public void AnUnknownVideoShowsTheErrorAndOpensNoSaveDialog()
        {
            using (FormDriver app = new FormDriver())
            using (DialogAnswers dialogs = new DialogAnswers("OK"))
            {
                app.Paste(Link("Unknown0001"));
                app.Click("btnDownload");
                Application.DoEvents();

                // For the unknown id, the single message must contain 404; Remove stays enabled
                // and nothing is saved.
                Assert.Contains("404", Assert.Single(dialogs.Seen));
                Assert.True(app.Get<Button>("btnRemove").Enabled);
                Assert.Empty(Directory.GetFiles(target));
            }
        }

        [Fact]
        public void ReadsEachStreamOfTheWatchPage()
        {
            var streams = YouTubeDownloader.GetYouTubeVideoUrls(Link(First));

            // Streams come in the page's order, not in the order the files were created.
            Assert.Equal(new[] { ".mp4", ".mp4", ".3gp" }, streams.Select(s => s.Extention));
            Assert.Equal(new[] { new Size(1280, 720), new Size(640, 360), new Size(176, 144) }, streams.Select(s => s.Dimension));
            // Each VideoSize, taken from the HEAD request, must equal the size of the file served.
            Assert.Equal(new[] { "1280x720.mp4", "640x360.mp4", "176x144.3gp" }.Select(f => new FileInfo(youTube.StreamPath(First, f)).Length),
                streams.Select(s => s.VideoSize));
            Assert.All(streams, s => Assert.Equal("Tom &amp; Jerry&#39;s &quot;Best&quot;: &lt;Live&gt;", s.VideoTitle));
            // The third video has no streams, so its page lacks the map and the call throws.
            Assert.Throws<WebException>(() => YouTubeDownloader.GetYouTubeVideoUrls(Link(Third)));
        }

        [Fact]
        public void AFailedDownloadShowsTheError()
        {
            using (DialogAnswers dialogs = new DialogAnswers("OK"))
            using (frmFileDownloader download = new frmFileDownloader(
                "http://www.youtube.com/videoplayback?v=" + First + "&file=missing.mp4", Path.Combine(target, "missing.mp4")))
            {
                // Showing the window starts the download of a file the server lacks; its 404
                // appears in one message box.
                download.Show();
                PumpUntil(() => dialogs.Seen.Count > 0);
                Assert.Contains("404", Assert.Single(dialogs.Seen));
            }
        }
    }
}
