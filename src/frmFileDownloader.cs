using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace YouTupeConverter
{
    /// <summary>
    /// Downloads one file, showing its progress, and closes itself when the file is complete.
    /// </summary>
    public partial class frmFileDownloader : Form
    {
        private readonly string url;
        private readonly string fileName;
        private readonly WebClient client = new WebClient();

        public frmFileDownloader(string url, string fileName)
        {
            InitializeComponent();
            this.url = url;
            this.fileName = fileName;
            lblFileName.Text = fileName;
            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
        }

        private void frmFileDownloader_Shown(object sender, EventArgs e)
        {
            client.DownloadFileAsync(new Uri(url), fileName);
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            pbDownload.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            client.Dispose();
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, "YouTube Converter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The next link's save dialog may be open and disable this window, and Mono then ignores
            // Close; Dispose closes it either way.
            this.Dispose();
        }
    }
}
