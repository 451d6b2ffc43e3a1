/*
 * UI tests that drive the download form through its private fields by reflection, using a local
 * HttpListener as the server and a fresh temporary folder per test. Download fills the URL and
 * folder boxes, clicks the button, then pumps the message loop so the WebClient events are
 * handled. It stops once the first list line reaches a final state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Download_Mgr;
using Xunit;

public class frmMainTests
{
    static T Get<T>(frmMain objForm, string strName)
    {
        // Fields are looked up by name, so renaming a control in the form makes this return null
        // and breaks the tests.
        return (T)typeof(frmMain).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objForm);
    }

    static string FreeUrl()
    {
        // Port 0 makes the OS pick a free port. Stopping the listener frees it for HttpListener,
        // or leaves a URL where nothing is listening.
        TcpListener objTcp = new TcpListener(IPAddress.Loopback, 0);
        objTcp.Start();
        int intPort = ((IPEndPoint)objTcp.LocalEndpoint).Port;
        objTcp.Stop();
        return "http://127.0.0.1:" + intPort + "/";
    }

    static string NewDir()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    // Clicks Download, then pumps until the first line shows neither the bare URL nor a percentage.
    static string Download(frmMain objForm, string strUrl, string strDir)
    {
        Get<TextBox>(objForm, "txtUrl").Text = strUrl;
        Get<TextBox>(objForm, "txtDir").Text = strDir;
        Get<Button>(objForm, "btnDownload").PerformClick();
        ListBox lstDownload = Get<ListBox>(objForm, "lstDownload");
        // The loop also ends at once when the list is empty, as after a failed validation, or
        // after 20 seconds; either way it returns null.
        for (DateTime dtEnd = DateTime.Now.AddSeconds(20); lstDownload.Items.Count > 0 && DateTime.Now < dtEnd; ) {
            Application.DoEvents();
            string strLine = lstDownload.Items[0].ToString();
            // A line equal to the bare URL has just been added, and one ending in % is still in
            // progress. Anything else is the final result.
            if (strLine != strUrl && !strLine.EndsWith("%"))
                return strLine;
        }
        return null;
    }

    [Fact]
    public void DownloadsIntoFolder()
    {
        byte[] bytData = { 1, 2, 3, 4, 5 };
        string strUrl = FreeUrl();
        HttpListener objListener = new HttpListener();
        objListener.Prefixes.Add(strUrl);
        objListener.Start();
        // Answers exactly one request, with the five bytes as its body.
        objListener.BeginGetContext(ar => {
            HttpListenerContext objContext = objListener.EndGetContext(ar);
            objContext.Response.OutputStream.Write(bytData, 0, bytData.Length);
            objContext.Response.Close();
        }, null);
        string strDir = NewDir();
        using (frmMain objForm = new frmMain()) {
            objForm.Show();
            Assert.Equal(strUrl + "a.bin done", Download(objForm, strUrl + "a.bin", strDir));
        }
        objListener.Stop();
        Assert.Equal(bytData, File.ReadAllBytes(Path.Combine(strDir, "a.bin")));
    }

    [Fact]
    public void ErrorsAreShown()
    {
        string strDir = NewDir();
        string strUrl = FreeUrl() + "a.bin";
        using (frmMain objForm = new frmMain()) {
            objForm.Show();
            Label lblStatus = Get<Label>(objForm, "lblStatus");
            // An empty URL fails validation, so no line is added and Download returns immediately.
            Download(objForm, "", strDir);
            Assert.Contains("URL", lblStatus.Text);
            Download(objForm, strUrl, Path.Combine(strDir, "none"));
            Assert.Contains("folder", lblStatus.Text);
            Assert.Empty(Get<ListBox>(objForm, "lstDownload").Items);
            // No server listens on this port, so the line ends with the error message instead of
            // done.
            string strLine = Download(objForm, strUrl, strDir);
            Assert.StartsWith(strUrl + " ", strLine);
            Assert.DoesNotContain("done", strLine);
        }
    }
}
