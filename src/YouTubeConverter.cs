/*
 * Keeps a list of pasted video page links and, on Download, turns each selected link into a saved
 * file. The constructor loads the skin and binds the format combo to extension/label pairs; each
 * change of that combo refills the quality combo through GetVideoQuality. mnuPaste_Click checks
 * and de-duplicates clipboard links before adding them as rows. btnDownload_Click copies the
 * selected row texts and, for each one, puts it into the shared videoUrls field before calling
 * GetUrlDetails. GetUrlDetails matches the streams against the chosen extension, asks for a save
 * path and opens a download window for the first match. The fields videoUrls, videourllink and
 * downVideoUrls carry state between these handlers, and videourllink always holds the last link
 * read from the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using AxXtremeSkinFramework;
using System.Web;
using System.Net.Cache;
using System.Resources;

namespace YouTupeConverter
{
    public partial class YouTubeConverter : Form
    {
        /// <summary>
        /// Color index passed to the skin framework's GetColor for the form background, both in the
        /// constructor and each time the form becomes visible.
        /// </summary>
        private const int SkinBackColorIndex = 15;
        /// <summary>
        /// Being static, one instance is shared by every form of this type, and each new form
        /// replaces it.
        /// </summary>
        public static AxSkinFramework skinFramework;
        private string skinFolder;
        private string[] lstItems = new string[3];
        private string ImagePath = "";
        private string Video_Title = "";
        private string OutputLocation = "";
        /// <summary>
        /// Texts of the rows that were selected when Download was pressed; cleared and refilled on
        /// each click, so the download loop works from this copy.
        /// </summary>
        System.Collections.ArrayList alSelectedItems = new System.Collections.ArrayList();
        /// <summary>
        /// Cleared at the start of each GetUrlDetails call, after which it holds only the stream
        /// chosen for download.
        /// </summary>
        YoutubeitemCollection alLstViewCollection = new YoutubeitemCollection();

        public YouTubeConverter()
        {
            InitializeComponent();
            // linkLabel1_LinkClicked hands this LinkData to Process.Start, so clicking the label
            // opens this address.
            LinkLabel.Link link = new LinkLabel.Link();
            link.LinkData = "http://www.youtube.com/";
            this.linkLabel1.Links.Add(link);
            // The skin control is created in code and added to Controls between BeginInit and
            // EndInit, the ISupportInitialize bracket that an ActiveX host needs before its
            // methods are called.
            skinFramework = new AxSkinFramework();
            skinFramework.BeginInit();
            this.Controls.Add(skinFramework);
            skinFramework.EndInit();
            skinFolder = this.StylesPath();
            // StylesPath returns a folder ending in a backslash, so the skin file names are
            // appended directly.
            skinFramework.LoadSkin(skinFolder + "Vista.cjstyles", "NormalBlack2.ini");
            skinFramework.LoadSkin(skinFolder + "BlackMesa.msstyles", "");
            this.BackColor = skinFramework.GetColor((XtremeSkinFramework.XTPColorManagerColor)SkinBackColorIndex);
            #region Getting Video Format Descriptions

            // Key is the file extension that GetUrlDetails compares with each stream's Extention,
            // and Value is the label shown. Several labels share ".mp4", so "iPod/iPhone",
            // "Android" and "MP4" all select the same streams.
            List<KeyValuePair<string, string>> Types = new List<KeyValuePair<string, string>>();
            Types.Add(new KeyValuePair<string, string>(".mp4", "iPod/iPhone"));
            Types.Add(new KeyValuePair<string, string>(".mp4", "Android"));
            Types.Add(new KeyValuePair<string, string>(".3gp", "3gp"));
            Types.Add(new KeyValuePair<string, string>(".flv", "FLV"));
            Types.Add(new KeyValuePair<string, string>(".wmv", "WMV"));
            Types.Add(new KeyValuePair<string, string>(".mkv", "MKV"));
            Types.Add(new KeyValuePair<string, string>(".mov", "MOV"));
            Types.Add(new KeyValuePair<string, string>(".avi", "AVI"));
            Types.Add(new KeyValuePair<string, string>(".mpg", "mpg"));
            Types.Add(new KeyValuePair<string, string>(".psp", "PSP"));
            Types.Add(new KeyValuePair<string, string>(".mp3", "MP3"));
            Types.Add(new KeyValuePair<string, string>(".mp4", "MP4"));

            // The DataSource is cleared first because the Items collection cannot be changed while
            // a DataSource is bound.
            this.cbxvideoFormat.DataSource = null;
            cbxvideoFormat.Items.Clear();
            this.cbxvideoFormat.DataSource = new BindingSource(Types, null);
            this.cbxvideoFormat.DisplayMember = "Value";
            this.cbxvideoFormat.ValueMember = "Key";
            // Binding the list and selecting its first entry lead
            // cbxvideoFormat_SelectedIndexChanged to fill the quality combo for ".mp4" before the
            // form is shown.
            this.cbxvideoFormat.SelectedIndex = 0;
            #endregion
            // A ToolStripItem belongs to one strip at a time, so adding the File menu's Paste URL
            // item here moves it out of that menu and into this context menu on the link list.
            mnuLeftClick = new ContextMenuStrip();
            this.pasteURLCtrlVToolStripMenuItem.Click += new System.EventHandler(this.mnuPaste_Click);
            mnuLeftClick.Items.AddRange(new ToolStripItem[] { this.pasteURLCtrlVToolStripMenuItem });
            this.lstLinkcontainer.ContextMenuStrip = mnuLeftClick;
            // Remove stays disabled until the first paste enables it.
            btnRemove.Enabled = false;
        }

        #region Skin Framework Methods
        /// <summary>
        /// The skin is applied to the window handle once the form is visible, and the background
        /// color is then read from the skin again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                skinFramework.ApplyWindow(this.Handle.ToInt32());
                this.BackColor =
                    skinFramework.GetColor((XtremeSkinFramework.XTPColorManagerColor)SkinBackColorIndex);
            }
        }
        /// <summary>
        /// Builds the Xtra subfolder path next to the executable, ending in a backslash; both
        /// branches return the same path whether or not the folder exists.
        /// </summary>
        public string StylesPath()
        {
            string _Path = Path.GetDirectoryName(Application.ExecutablePath);

            if (Directory.Exists(_Path + "\\Xtra\\"))
            {
                return _Path + "\\Xtra\\";
            }
            else
            {
                return _Path + "\\Xtra\\";
            }
        }
        #endregion

        #region Paste URL
        public void mnuPaste_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            videourllink = Clipboard.GetText();
            if (!Helper.isValidUrl(videourllink) || !videourllink.ToLower().Contains("www.youtube.com/watch?"))
            {
                MessageBox.Show(this, "You enter invalid YouTube URL, Please correct it.\r\n\nNote: URL should start with:\r\nhttp://www.youtube.com/watch?", "Invalid URL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (lstLinkcontainer.Items.Count > 0)
            {
                // Flag stays 0 only when no row text equals the link exactly, so the same link
                // with different capitalization is added as a new row.
                int Flag = 0;
                foreach (ListViewItem item in lstLinkcontainer.Items)
                {
                    if (item.Text == videourllink)
                    {
                        Flag = 1;
                        MessageBox.Show("This url '" + videourllink + "' has been added already.", "YouTube Converter", MessageBoxButtons.OK);
                    }
                }
                if (Flag == 0)
                {
                    string[] linkdir = { videourllink };
                    var listViewItem = new ListViewItem(linkdir);
                    lstLinkcontainer.Items.Add(listViewItem);
                    // Setting Sorting re-sorts the rows, so Items[0] is the row that sorts first
                    // in descending order, not necessarily the new one. For example, with rows
                    // ending "v=a" and "v=b", the "v=b" row is selected.
                    lstLinkcontainer.Sorting = SortOrder.Descending;
                    this.lstLinkcontainer.Items[0].Selected = true;
                    this.btnDownload.Enabled = true;
                }
            }
            else
            {
                string[] linkdir = { videourllink };
                var listViewItem = new ListViewItem(linkdir);
                lstLinkcontainer.Items.Add(listViewItem);
                lstLinkcontainer.Sorting = SortOrder.Descending;
                this.lstLinkcontainer.Items[0].Selected = true;
                this.btnDownload.Enabled = true;
            }
            Cursor.Current = Cursors.Default;
            this.btnRemove.Enabled = true;
        }
        #endregion
        #region Getting Url Details
        /// <summary>
        /// Requires videoUrls to be set first. Fetches the streams for that link, keeps those whose
        /// Extention equals the Key of the format combo, and warns and returns when none match.
        /// Otherwise it offers a save dialog for the first match and, unless it is cancelled, opens
        /// a frmFileDownloader window for the stream's DownloadUrl.
        /// </summary>
        public void GetUrlDetails()
        {
            this.alLstViewCollection.Clear();
            Cursor.Current = Cursors.WaitCursor;
            downVideoUrls = new List<YouTubeVideoQuality>();
            List<YouTubeVideoQuality> videoQualities = YouTubeDownloader.GetYouTubeVideoUrls(videoUrls);
            // GetYouTubeVideoUrls throws for a page that lists no stream, so one link always gives at
            // least one stream here.
            while (videoQualities.Count == 0)
            {
                videoQualities = YouTubeDownloader.GetYouTubeVideoUrls(videoUrls);
            }
            // SelectedItem is a KeyValuePair because the combo is bound to the list built in the
            // constructor; its Key is the extension used as the filter.
            KeyValuePair<string, string> VideoType = (KeyValuePair<string, string>)cbxvideoFormat.SelectedItem;

            string extension = VideoType.Key;
            foreach (var item in videoQualities)
            {
                    if (item.Extention != extension)
                    {
                        continue;
                    }
                    string VideoQuality = formatSize(item.Dimension);
                    string VideoSize = formatSizeBinary(item.VideoSize);
                    // The thumbnail address is built from the video ID of videourllink, the link
                    // last read from the clipboard.
                    ImagePath = string.Format("http://i3.ytimg.com/vi/{0}/default.jpg", Helper.GetVideoIDFromUrl(videourllink));
                    cbxVideoFormatDesc.Enabled = true;
                    downVideoUrls.Add(item);
                    // Each matching stream overwrites Video_Title, so the last match's formatted
                    // title is the one kept.
                    Video_Title = FormatTitle(item.VideoTitle);
                    this.timer1.Enabled = true;
            }
            // The loop above collects the streams of the chosen format, and the first of them in the
            // page's order is downloaded.
            if (downVideoUrls.Count == 0)
            {
                MessageBox.Show(this, "This url '" + videoUrls[0] + "' has no " + extension + " stream.", "YouTube Converter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            alLstViewCollection.Add(downVideoUrls[0]);
            YouTubeVideoQuality youTubeVideo = alLstViewCollection[0];
            // The folder dialog's SelectedPath plus a separator, so "C:\Music" becomes
            // "C:\Music\".
            OutputLocation = fbDlgOutPutLocation.SelectedPath + "\\";
            Cursor.Current = Cursors.Default;
            // For ".mp4" the filter becomes "MP4 Files|*.mp4", so the dialog lists only files with
            // the chosen extension.
            saveFileDialog1.Filter = string.Format("{0} Files|*{1}", extension.ToUpper().Trim('.'), extension.ToLower());
            // FormatTitle makes the proposed file name free of ':' and HTML entities.
            saveFileDialog1.FileName = FormatTitle(youTubeVideo.VideoTitle);
            // Cancelling the dialog returns without downloading; the cursor was already reset
            // above.
            if (System.Windows.Forms.DialogResult.OK != saveFileDialog1.ShowDialog(this))
            {
                return;
            }
            // Show(this) opens an owned, non-modal window, so GetUrlDetails returns while the
            // download goes on and the loop in btnDownload_Click moves on to the next link.
            frmFileDownloader fileDownloader = new frmFileDownloader(youTubeVideo.DownloadUrl, saveFileDialog1.FileName);
            fileDownloader.Show(this);
        }
        /// <summary>
        /// Adds a row whose text is Title and keeps the list in Details view.
        /// </summary>
        private void GetFormatedLink(string Title, string ImgPath)
        {
        	string[] linkstring = { Title };
            var listViewItem = new ListViewItem(linkstring);
            lstLinkcontainer.Items.Add(listViewItem);
            lstLinkcontainer.View = View.Details;
        }
        String[] videoUrls;
        string videourllink;
        private List<YouTubeVideoQuality> downVideoUrls;
        /// <summary>
        /// formats the video size, in human readable format to the video dimentions.
        /// </summary>
        /// <param name="value">video dimension.</param>
        /// <returns>formated string.</returns>
        private string formatSize(object value)
        {
            // The Size is formatted as "width x height", with " HD" added from a height of 720 up.
            // For example, 1280x720 gives "1280 x 720 HD" and 640x360 gives "640 x 360".
            string HD = "";
            System.Drawing.Size imgsize = (System.Drawing.Size)value;
            HD = (imgsize.Height >= 720) ? " HD" : "";

            return (value is System.Drawing.Size) ? (imgsize.Width + " x " + imgsize.Height + HD) : "";
        }
        /// <summary>
        /// formats the video size, in binary format.
        /// </summary>
        /// <param name="size">video size.</param>
        /// <param name="decimals">formated string upto 2 decimals.</param>
        /// <returns>formated string.</returns>
        private string formatSizeBinary(long size, int decimals = 2)
        {
            // Divides by 1024 until the value drops below 1024, stepping one unit each time, then
            // rounds to the given number of decimals. For example, 1572864 gives "1.5 MB" and 500
            // gives "500 Bytes".
            string[] sizes = new string[] { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
            double fileSize = size;
            int i = 0;
            for (; fileSize >= 1024 && i < sizes.Length; i++, size /= 1024)
                fileSize /= 1024D;

            return string.Format("{0} {1}", Math.Round(fileSize, decimals).ToString(), sizes[i]);
        }
        /// <summary>
        /// Backslashes are dropped and '+' becomes a space; a null title throws
        /// NullReferenceException at the first Replace.
        /// </summary>
        public static string FormatTitle(string title)
        {
            // Entities are turned into plain characters and ':' into '-' because Windows file
            // names cannot hold ':'. For example, "A &quot;B&quot;: C" becomes "A 'B'- C".
            return title.Replace("\\", "")
                        .Replace("&#39;", "'")
                        .Replace("&quot;", "'")
                        .Replace("&lt;", "(")
                        .Replace("&gt;", ")")
                        .Replace("+", " ")
                        .Replace(":", "-");
        }
        #endregion
        private void drawVideoLenght(string lenght)
        {
            Font fLink = new Font(this.Font.Name, 10, FontStyle.Bold, GraphicsUnit.Point);
        }
        #region Download YouTube Video
        /// <summary>
        /// Disables Remove while links are processed, then runs GetUrlDetails once per selected
        /// link, so a save dialog appears for each one. An exception from any link stops the loop,
        /// shows its message and enables Remove again.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                btnRemove.Enabled = false;
                alSelectedItems.Clear();
                if (lstLinkcontainer.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem list in lstLinkcontainer.SelectedItems)
                    {
                        alSelectedItems.Add(list.Text);
                    }
                    for (int i = 0; i < alSelectedItems.Count; i++)
                    {
                        // Index i is used for both the live selection and the copied texts, so the
                        // two line up only while the selection stays as it was when Download was
                        // pressed.
                        lstLinkcontainer.SelectedItems[i].Focused = true;
                        // GetUrlDetails reads the link from this field, so it is set again before
                        // each call.
                        videoUrls = new[] { alSelectedItems[i].ToString() };
                        GetUrlDetails();
                    }
                }
                else
                {
                    MessageBox.Show("Please select the url to download video.", "YouTube Converter", MessageBoxButtons.OK);
                }
                btnRemove.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "YouTube Converter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnRemove.Enabled = true;
                return;
            }
        }
        #endregion
        #region ToolStrip Menu Exit Event Handlers
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion
        #region Img Remove
        /// <summary>
        /// After a Yes confirmation, removes every selected row and disables Remove once the list
        /// becomes empty. With no rows or no selection it only shows a message.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstLinkcontainer.Items.Count > 0)
                {
                    if (lstLinkcontainer.SelectedItems.Count > 0)
                    {
                        DialogResult DResult = MessageBox.Show("Are you sure want to delete the selected url ?", "YouTube Converter", MessageBoxButtons.YesNo);
                        if (DResult == DialogResult.Yes)
                        {
                            foreach (ListViewItem list in lstLinkcontainer.SelectedItems)
                            {
                                lstLinkcontainer.Items.Remove(list);
                                if (lstLinkcontainer.Items.Count == 0)
                                {
                                    btnRemove.Enabled = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select url to delete.", "YouTube Converter", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show("No URL's in queue.", "YouTube Converter", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                return;
            }
        }
        #endregion
        #region LinkLabel Events

        /// <summary>
        /// Opens the LinkData set in the constructor with the shell's default handler, normally the
        /// browser.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData as string);
        }

        #endregion
        #region Elnetro Promotion      
        /// <summary>
        /// Opens a fixed web page with the system's default handler.
        /// </summary>
        private void visitElnetroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.samplevendor.example");
            System.Diagnostics.Process.Start(sInfo);
        }
        /// <summary>
        /// Opens a fixed web page with the system's default handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("https://www.facebook.com/SampleVendorPage");
            System.Diagnostics.Process.Start(sInfo);
        }
        #endregion


        private void cbxvideoFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is a KeyValuePair from the bound list, and its extension Key picks the
            // quality entries.
            KeyValuePair<string, string> VideoKeyValue = (KeyValuePair<string, string>)cbxvideoFormat.SelectedItem;
            GetVideoQuality(VideoKeyValue.Key);
        }

        /// <summary>
        /// Builds the quality labels for one extension and binds them to cbxVideoFormatDesc,
        /// selecting the first. For example, ".flv" gives four entries and ".mp3" gives seven. An
        /// extension with no branch here leaves Types empty, so the combo is left cleared and
        /// unbound.
        /// </summary>
        private void GetVideoQuality(string _VideoFormat)
        {
            List<KeyValuePair<string, string>> Types = new List<KeyValuePair<string, string>>();
            
            if (_VideoFormat == ".mp4")
            {
                Types.Add(new KeyValuePair<string, string>(".mp4", "MP4 (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".mp4", "MP4 (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".mp4", "MP4 (640 X 480)"));
            }
            else if (_VideoFormat == ".3gp")
            {
                Types.Add(new KeyValuePair<string, string>(".3gp", "3GP (128 X 96)"));
                Types.Add(new KeyValuePair<string, string>(".3gp", "3GP (176 X 144)"));
                Types.Add(new KeyValuePair<string, string>(".3gp", "3GP (352 X 288)"));                
            }
            else if (_VideoFormat == ".flv")
            {
                Types.Add(new KeyValuePair<string, string>(".flv", "FLV (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".flv", "FLV (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".flv", "FLV (640 X 480)"));
                Types.Add(new KeyValuePair<string, string>(".flv", "FLV (800 X 600)"));
            }
            else if (_VideoFormat == ".wmv")
            {
                Types.Add(new KeyValuePair<string, string>(".wmv", "WMV (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".wmv", "WMV (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".wmv", "WMV (640 X 480)"));
                Types.Add(new KeyValuePair<string, string>(".wmv", "WMV (800 X 600)"));
            }
            else if (_VideoFormat == ".mkv")
            {
                Types.Add(new KeyValuePair<string, string>(".mkv", "MKV (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".mkv", "MKV (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".mkv", "MKV (640 X 480)"));
            }
            else if (_VideoFormat == ".mov")
            {
                Types.Add(new KeyValuePair<string, string>(".mov", "MOV (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".mov", "MOV (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".mov", "MOV (640 X 480)"));
            }
            else if (_VideoFormat == ".avi")
            {
                Types.Add(new KeyValuePair<string, string>(".avi", "AVI (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".avi", "AVI (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".avi", "AVI (640 X 480)"));
            }
            else if (_VideoFormat == ".mpg")
            {
                Types.Add(new KeyValuePair<string, string>(".mpg", "MPG (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".mpg", "MPG (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".mpg", "MPG (640 X 480)"));
            }
            else if (_VideoFormat == ".psp")
            {
                Types.Add(new KeyValuePair<string, string>(".psp", "PSP (320 X 240)"));
                Types.Add(new KeyValuePair<string, string>(".psp", "PSP (352 X 288)"));
                Types.Add(new KeyValuePair<string, string>(".psp", "PSP (640 X 480)"));
            }
            else if (_VideoFormat == ".mp3")
            {
                Types.Add(new KeyValuePair<string, string>(".mp3", "High Quality Joint Stereo (320 Kbit/s, 48KHz, Stereo)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "LAME EConomy Quality (320 Kbit/s, 48KHz, Stereo)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "Lame Extreme Quality (VBR, 48KHz, Joint Stereo)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "Lame Insane Quality (320 Kbit/s, 48KHz, Joint Stereo)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "Lame Standard Quality (VBR, 48KHz, Joint Stereo)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "MP3 Audio book (32 bit/s, 44.1 KHz, Mono)"));
                Types.Add(new KeyValuePair<string, string>(".mp3", "Old Standard (192 Kbit, 44.1 KHz, Stereo)"));
            }
            // The DataSource is unbound before Items.Clear, as in the constructor, because Items
            // cannot change while it is bound.
            this.cbxVideoFormatDesc.DataSource = null;
            this.cbxVideoFormatDesc.Items.Clear();
            if (Types.Count > 0)
            {
                this.cbxVideoFormatDesc.DataSource = new BindingSource(Types, null);
                this.cbxVideoFormatDesc.DisplayMember = "Value";
                this.cbxVideoFormatDesc.ValueMember = "Key";
                this.cbxVideoFormatDesc.SelectedIndex = 0;
            }
        }
    }
}
