/*
 * Bootstraps an installer. Once the progress window is shown, it reads a version string from the
 * server, builds the installer URL from it and downloads that file asynchronously into the temp
 * folder. Download progress is forwarded to the form. When the download completes, the installer
 * is started and waited on, then the temporary file is deleted and the application exits. On
 * failure the user is asked to check the connection and the window closes.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace WebInstaller
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();
        static string appName      = "Melraria Scan App";
        static string appExe       = Path.Combine(Path.GetTempPath(), appName + " Installer.exe");
        /// <summary>
        /// The server base comes from the WEBINSTALLER_SERVER environment variable when it is set;
        /// otherwise the built-in address is used.
        /// </summary>
        static string server       = Environment.GetEnvironmentVariable("WEBINSTALLER_SERVER") ?? "https://w4.melraria.example";
        /// <summary>
        /// The version and ".exe" are appended to this prefix, so version "1.2" gives the prefix
        /// followed by "1.2.exe".
        /// </summary>
        static string downloadPath = server + "/public/MelrariaLauncher/SAPP_Release/Melraria_Scan_App_Installer_";
        static string versionPath  = server + "/public/MelrariaLauncher/SAPP_Release/version.txt";

        static Installer mainForm;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        static void Main()
        {

            if (Environment.OSVersion.Version.Major >= 6)
            {
                // SetProcessDPIAware exists only from Windows Vista (major version 6) onward, so
                // the call is guarded.
                SetProcessDPIAware();
            }
            mainForm = new Installer();
            // Doing the work in Shown lets the window appear before the blocking version request
            // and the download start.
            mainForm.Shown += ((sender, e) => 
                GetFileFromServer(downloadPath + GetVersionNumber(versionPath) + ".exe")
            );
        
            Application.Run(mainForm);
        }

        static string GetVersionNumber(string location)
        {
            try
            {
                using (var webResponse = WebRequest.Create(location).GetResponse())
                using (var reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    // Trimming strips trailing newlines or spaces so the version fits into the
                    // file name.
                    return reader.ReadToEnd().Trim();
                }
            }
            catch
            {
                // ignored
            }

            // Any failure yields null instead of propagating an exception.
            return null;
        }


        static void GetFileFromServer(string location)
        {
            try
            {
                // This synchronous request checks that the installer URL answers before the
                // asynchronous download starts; if it throws, the catch below reports the error.
                using (var productFound = WebRequest.Create(location).GetResponse())
                using (var cln = new WebClient())
                {
                    mainForm.ChangeLabelText("Downloading");
                    cln.DownloadProgressChanged +=
                        mainForm.DownloadProgressChanged;
                    cln.DownloadFileCompleted += RunInstaller;
                    cln.DownloadFileAsync(new Uri(location), appExe);
                }
            }
            catch
            {
                mainForm.ChangeLabelText("No access to server");
                if (MessageBox.Show("Please check your internet connection", "Failed to connect to server", MessageBoxButtons.OK) == DialogResult.OK)
                {
                    mainForm.Close();
                }
            }
        }

        static void RunInstaller(object sender, AsyncCompletedEventArgs e)
        {
            // A failed or cancelled download may leave a partial file, so it is deleted before
            // reporting.
            if (e.Error != null || e.Cancelled)
            {
                if (File.Exists(appExe))
                {
                    File.Delete(appExe);
                }
                mainForm.ChangeLabelText("No access to server");
                if (MessageBox.Show("Please check your internet connection", "Failed to connect to server", MessageBoxButtons.OK) == DialogResult.OK)
                {
                    mainForm.Close();
                }
                return;
            }

            // The window closes before the installer runs; waiting for the installer to exit lets
            // the temp file be deleted afterwards.
            mainForm.Close();
            // A Win32Exception, for example when starting the installer is declined, is swallowed
            // so cleanup still runs.
            try
            {
                Process.Start(appExe).WaitForExit();
            }
            catch (Win32Exception)
            {
                // declined or failed to start
            }
            if (File.Exists(appExe))
            {
                File.Delete(appExe);
            }

            // Ends the message loop started by Application.Run in Main.
            Application.Exit();
        }
    }
}
