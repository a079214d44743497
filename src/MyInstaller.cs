/*
 * Runs the MSDE setup program found beside this assembly once an installation commits. The
 * constructor wires three installer events, but only the Committed handler does any work. That
 * handler returns early unless the setup program and both database files under Documents all
 * exist.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Diagnostics; 
using System.Reflection; 

namespace MyInstaller
{
    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class MyInstaller : Installer
    {
        private IContainer components;

        public MyInstaller()
        {
            InitializeComponent();
        }

        private void MyInstaller_Committed(object sender, InstallEventArgs e)
        {
            // Takes the folder holding this assembly, e.g. C:\App\MyInstaller.dll gives C:\App.
            string InstallPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string MSDEExePath = InstallPath + "\\MSDE\\Sql2k.exe";

            string RegdbaMDF = InstallPath + "\\Documents\\GSP_New.MDF";
            string RegdbaLDF = InstallPath + "\\Documents\\GSP_New_log.LDF";

            if (!File.Exists(MSDEExePath) || (!File.Exists(RegdbaMDF)) || (!File.Exists(RegdbaLDF)))
            {
               return;
            }

            if (File.Exists(MSDEExePath))
            {
                // Disposing frees only the process handle, so the commit goes on without waiting
                // for the setup program to finish.
                using (Process.Start(MSDEExePath))
                {
                }
            }
        }

        private void MyInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
        }

        private void MyInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BeforeUninstall += new InstallEventHandler(this.MyInstaller_BeforeUninstall);
            this.Committed += new InstallEventHandler(this.MyInstaller_Committed);
            this.AfterInstall += new InstallEventHandler(this.MyInstaller_AfterInstall);
        }
    }
}
