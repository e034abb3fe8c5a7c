/*
 * Tests the main form's link queue: pasting, rejection of bad or repeated links, the qualities
 * offered for each format, and removal. Paste sends clipboard text through the form's paste
 * button, and DialogAnswers answers each message box in order and records its text, which the
 * tests compare with the form's exact wording.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace YouTubeConverter.Tests
{
    public class QueueTests
    {
        const string First = "http://www.youtube.com/watch?v=aaaaaaaaaaa";
        const string Second = "https://www.youtube.com/watch?v=bbbbbbbbbbb&feature=share";
        /// <summary>
        /// The wording the form shows for any rejected paste, line breaks included.
        /// </summary>
        const string Invalid = "You enter invalid YouTube URL, Please correct it.\r\n\nNote: URL should start with:\r\nhttp://www.youtube.com/watch?";

        [Fact]
        public void PasteQueuesValidLinksInDescendingOrder()
        {
            using (FormDriver app = new FormDriver())
            {
                app.Paste(First);
                app.Paste(Second);

                // The newest link goes to the top and is selected, which enables Download and
                // Remove.
                Assert.Equal(new[] { Second, First }, app.QueuedLinks);
                Assert.True(app.Queue.Items[0].Selected);
                Assert.True(app.Get<Button>("btnDownload").Enabled);
                Assert.True(app.Get<Button>("btnRemove").Enabled);
            }
        }

        [Fact]
        public void PasteRejectsInvalidLinksAndDuplicates()
        {
            using (FormDriver app = new FormDriver())
            using (DialogAnswers dialogs = new DialogAnswers("OK", "OK", "OK", "OK", "OK", "OK"))
            {
                // No scheme, an ftp scheme, a host other than YouTube and an empty clipboard each
                // give the same invalid message and queue nothing.
                app.Paste("www.youtube.com/watch?v=aaaaaaaaaaa");
                app.Paste("ftp://www.youtube.com/watch?v=aaaaaaaaaaa");
                app.Paste("http://www.example.com/watch?v=aaaaaaaaaaa");
                app.Paste("");
                Assert.Empty(app.QueuedLinks);
                Assert.Equal(new[] { Invalid, Invalid, Invalid, Invalid }, dialogs.Seen);

                app.Paste(First);
                // Pasting the same link twice keeps one entry and reports that it was added
                // already.
                app.Paste(First);
                Assert.Equal(new[] { First }, app.QueuedLinks);
                Assert.Equal("This url '" + First + "' has been added already.", dialogs.Seen.Last());

                // An empty paste after a valid one uses the sixth answer and leaves the queue as
                // it was.
                app.Paste("");
                Assert.Equal(new[] { First }, app.QueuedLinks);
            }
        }

        [Fact]
        public void ChoosingAFormatFillsItsQualities()
        {
            using (FormDriver app = new FormDriver())
            {
                ComboBox formats = app.Get<ComboBox>("cbxvideoFormat");
                ComboBox qualities = app.Get<ComboBox>("cbxVideoFormatDesc");

                // Index 3 is FLV, which offers four sizes; index 10, MP3, offers seven bitrates
                // and selects the 320 Kbit/s one.
                formats.SelectedIndex = 3;
                Assert.Equal(new[] { "FLV (320 X 240)", "FLV (352 X 288)", "FLV (640 X 480)", "FLV (800 X 600)" },
                    FormDriver.Items(qualities));

                formats.SelectedIndex = 10;
                Assert.Equal(7, qualities.Items.Count);
                Assert.Equal("High Quality Joint Stereo (320 Kbit/s, 48KHz, Stereo)", qualities.Text);
            }
        }

        [Fact]
        public void RemoveDeletesTheSelectedLinksOnlyOnYes()
        {
            using (FormDriver app = new FormDriver())
            using (DialogAnswers dialogs = new DialogAnswers("No", "Yes"))
            {
                app.Paste(First);
                app.Paste(Second);
                foreach (ListViewItem item in app.Queue.Items)
                    item.Selected = true;

                // The first Remove is answered No and keeps both links; the second, answered Yes,
                // deletes every selected link and disables Remove because the queue is empty.
                app.Click("btnRemove");
                Assert.Equal(new[] { Second, First }, app.QueuedLinks);

                app.Click("btnRemove");
                Assert.Empty(app.QueuedLinks);
                Assert.False(app.Get<Button>("btnRemove").Enabled);
                Assert.Equal(2, dialogs.Seen.Count(m => m == "Are you sure want to delete the selected url ?"));
            }
        }

        [Fact]
        public void RemoveWithNothingToDeleteSaysSo()
        {
            using (FormDriver app = new FormDriver())
            using (DialogAnswers dialogs = new DialogAnswers("OK", "OK", "OK"))
            {
                // A rejected paste enables Remove while the queue is still empty.
                app.Paste("");
                // With an empty queue, Remove reports that before asking anything.
                app.Click("btnRemove");

                app.Paste(First);
                // With a link queued but none selected, Remove asks for a selection and deletes
                // nothing.
                app.Queue.Items[0].Selected = false;
                app.Click("btnRemove");

                Assert.Equal(new[] { Invalid, "No URL's in queue.", "Please select url to delete." }, dialogs.Seen);
                Assert.Equal(new[] { First }, app.QueuedLinks);
            }
        }
    }
}
