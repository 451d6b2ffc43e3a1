/*
 * Runs the main form only when a mutex named after the product is free, so a second launch exits
 * without a window.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Download_Mgr
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Mutex objMutex = new Mutex(false, Application.ProductName);
            if (objMutex.WaitOne(0, false)) {
                if (File.Exists(global.GetAppPath() + "Download_Mgr.ui2")) {
                    Application.Run(new Download_Mgr.frmMain());
                }
                else {
                    Application.Run(new Download_Mgr.frmMain());
                }
                
            }
            // Keeps the mutex alive until the form closes.
            GC.KeepAlive(objMutex);
            objMutex.Close();
        }
    }
}
