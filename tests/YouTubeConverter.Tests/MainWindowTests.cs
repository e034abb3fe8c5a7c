/*
 * Checks the main window's initial state: its title, the twelve formats in order with the first
 * one selected, the three mp4 qualities that format offers, and Download and Remove disabled while
 * the queue is empty.
 */
using System.Windows.Forms;
using Xunit;

namespace YouTubeConverter.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithTheFormatsAndTheMp4Qualities()
        {
            using (FormDriver app = new FormDriver())
            {
                ComboBox formats = app.Get<ComboBox>("cbxvideoFormat");
                Assert.Equal("Elnetro Free Youtube Downloader", app.Form.Text);
                Assert.Equal(new[] { "iPod/iPhone", "Android", "3gp", "FLV", "WMV", "MKV", "MOV", "AVI", "mpg", "PSP", "MP3", "MP4" },
                    FormDriver.Items(formats));
                Assert.Equal("iPod/iPhone", formats.Text);
                // The iPod/iPhone format offers only mp4 sizes.
                Assert.Equal(new[] { "MP4 (320 X 240)", "MP4 (352 X 288)", "MP4 (640 X 480)" },
                    FormDriver.Items(app.Get<ComboBox>("cbxVideoFormatDesc")));
                Assert.False(app.Get<Button>("btnDownload").Enabled);
                Assert.False(app.Get<Button>("btnRemove").Enabled);
            }
        }
    }
}
