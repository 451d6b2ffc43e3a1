/*
 * A window that takes an absolute URL and a target folder, checks both, and starts an asynchronous
 * download into that folder. The folder box starts out as the application's base directory. Each
 * click adds one list line and creates its own WebClient. That client's progress and completion
 * handlers rewrite that line, and the client is disposed once its download completes.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Download_Mgr
{
    public class frmMain : Form
    {
        TextBox txtUrl = new TextBox();
        TextBox txtDir = new TextBox();
        Button btnDownload = new Button();
        ListBox lstDownload = new ListBox();
        Label lblStatus = new Label();

        public frmMain()
        {
            Text = Application.ProductName;
            txtDir.Text = global.GetAppPath();
            btnDownload.Text = "Download";
            btnDownload.Click += btnDownload_Click;
            txtUrl.Dock = txtDir.Dock = btnDownload.Dock = DockStyle.Top;
            lstDownload.Dock = DockStyle.Fill;
            lblStatus.Dock = DockStyle.Bottom;
            // Docking goes from the last control to the first, so the list fills what is left.
            Controls.AddRange(new Control[] { lstDownload, btnDownload, txtDir, txtUrl, lblStatus });
        }

        void btnDownload_Click(object sender, EventArgs e)
        {
            Uri objUri;
            if (!Uri.TryCreate(txtUrl.Text, UriKind.Absolute, out objUri)) {
                lblStatus.Text = "Enter an absolute URL.";
                return;
            }
            if (!new clsFile().DirCheck(txtDir.Text)) {
                lblStatus.Text = "The folder doesn't exist.";
                return;
            }
            // Both handlers capture this index. Items are only added in this form, never removed,
            // so the index keeps pointing at this download's line.
            int intLine = lstDownload.Items.Add(objUri.ToString());
            WebClient objWeb = new WebClient();
            objWeb.DownloadProgressChanged += (s, ev) => lstDownload.Items[intLine] = objUri + " " + ev.ProgressPercentage + "%";
            objWeb.DownloadFileCompleted += (s, ev) => {
                lstDownload.Items[intLine] = objUri + " " + (ev.Error == null ? "done" : ev.Error.Message);
                objWeb.Dispose();
            };
            // The saved file is named after the last segment of the URL path, so a URL ending in
            // /files/a.bin is saved as a.bin in the chosen folder.
            objWeb.DownloadFileAsync(objUri, Path.Combine(txtDir.Text, Path.GetFileName(objUri.LocalPath)));
            lblStatus.Text = "Downloading " + objUri;
        }
    }
}
