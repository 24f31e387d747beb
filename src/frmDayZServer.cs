using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace DayZLast_Server
{
    public partial class frmDayZServer : Form
    {
        private FileSystemWatcher watcher;

        /// <summary>
        /// Order matters: the profile path must be resolved before SetServerInfo, the timestamp
        /// read and CreateFileWatcher, since all three read lblFileNamePath.Text.
        /// </summary>
        public frmDayZServer()
        {
            InitializeComponent();

            FileLocationExists();
            SetServerInfo();

            // With no profile set the label keeps its "No File Set".
            if (File.Exists(lblFileNamePath.Text))
                lblTimeStamp.Text = System.IO.File.GetLastWriteTime(lblFileNamePath.Text).ToString();

            // The watcher fires for the profile chosen in the dialog, or else for
            // <UserName>.DayZProfile in Documents\DayZ.
            CreateFileWatcher(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ");
        }

        /// <summary>
        /// Function to update server information in main thread
        /// </summary>
        /// <param name="text">The server name string</param>
        private void SetServerText(string text)
        {
            // Called from both the UI thread and the watcher thread; Invoke re-enters this method
            // on the UI thread where InvokeRequired is false.
            if (this.lblServerName.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetServerText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblServerName.Text = text;
            }
        }

        /// <summary>
        /// Function to update last file date information in main thread
        /// </summary>
        /// <param name="text">The file info string</param>
        private void SetTimeText(string text)
        {
            if (this.lblTimeStamp.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTimeText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblTimeStamp.Text = text;
            }
        }

        /// <summary>
        /// Function to update server IP and port information in main thread
        /// </summary>
        /// <param name="text">The server IP and port string</param>
        private void SetIPText(string text)
        {
            if (this.lblServerIP.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetIPText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lblServerIP.Text = text;
            }
        }

        private delegate void SetTextCallback(string text);

        private void SetFileLocation()
        {
            string szDayZLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ";

            OpenFileDialog openDayZProfile = new OpenFileDialog();

            openDayZProfile.Title = "Locate your DayZ profile";
            openDayZProfile.InitialDirectory = szDayZLocation;
            openDayZProfile.Filter = "DayZ Profile (*.DayZProfile)|*.DayZProfile";
            openDayZProfile.FilterIndex = 2;
            openDayZProfile.RestoreDirectory = false;

            // On Cancel the label keeps its previous value, possibly "No File Set".
            if (openDayZProfile.ShowDialog() == DialogResult.OK)
            {
                lblFileNamePath.Text = openDayZProfile.FileName;

                // A watcher that is already running moves to the chosen profile.
                if (watcher != null)
                {
                    watcher.Dispose();
                    CreateFileWatcher(szDayZLocation);
                }
            }
        }

        private void WriteServerLog(string szText)
        {
            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ\\DayZServer.log"))
                File.Create(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ\\DayZServer.log").Close();

            try
            {
                FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ\\DayZServer.log", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter streamWriter = new StreamWriter(fileStream);

                // Each line is added at the end of the log.
                streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                streamWriter.WriteLine(szText);

                streamWriter.Close();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void FileLocationExists()
        {
            string szProfileFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DayZ\\" + Environment.UserName + ".DayZProfile";

            if (System.IO.File.Exists(szProfileFile))
            {
                lblFileNamePath.Text = szProfileFile;
            }
            else
            {
                SetFileLocation();
            }

        }

        private void SetServerInfo()
        {
            try
            {
                // The profile is read through a copy named temp.txt beside it, so the game's own
                // file is not held open while this reads it, whatever the profile is called.
                string szTempFile = Path.Combine(Path.GetDirectoryName(lblFileNamePath.Text), "temp.txt");

                File.Copy(lblFileNamePath.Text, szTempFile, true);

                string line;  // Read and process lines from the file until the end of the 
                // file is reached.
                // The reader is closed even when a line cannot be parsed.
                using (StreamReader tempFile = new StreamReader(szTempFile))
                {
                    while ((line = tempFile.ReadLine()) != null)
                    {
                        // Lines shorter than 18 chars are skipped so both Substring(0, 17) probes stay
                        // in range; a shorter line would throw and the empty catch would silently end
                        // the whole update.
                        if (line.Length >= 18)
                        {
                            if (line.Substring(0, 13) == "lastMPServer=")
                            {
                                string trimmedIP = line.Replace(line.Substring(0, 13), "");

                                SetIPText(trimmedIP.Substring(1, trimmedIP.Length - 3));
                            }
                            // Checked independently of the lastMPServer= test; the two keys differ at
                            // character 13, so one line never matches both.
                            if (line.Substring(0, 17) == "lastMPServerName=")
                            {
                                string trimmedName = line.Replace(line.Substring(0, 17), "");

                                SetServerText(trimmedName.Substring(1, trimmedName.Length - 3));
                            }
                        }
                    }
                }

                SetTimeText(System.IO.File.GetLastWriteTime(lblFileNamePath.Text).ToString());

                // The temporary copy is deleted only when parsing succeeded; any earlier exception
                // leaves temp.txt behind.
                File.Delete(szTempFile);
            }
            catch (Exception)
            {
            }
        }

        private void btnSetFileInfo_Click(object sender, EventArgs e)
        {
            SetFileLocation();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnSetServer_Click(object sender, EventArgs e)
        {
            // "No File Set" is the designer's initial label text, meaning no profile has been
            // resolved yet.
            if (lblFileNamePath.Text == "No File Set")
            {
                FileLocationExists();
                SetServerInfo();
            }
            else
            {
                SetServerInfo();
            }
        }

        private void btnCopyIP_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblServerIP.Text, TextDataFormat.Text);
        }

        private void btnCopyServer_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblServerName.Text, TextDataFormat.Text);
        }


        public void CreateFileWatcher(string path)
        {
            // Create a new FileSystemWatcher and set its properties.
            watcher = new FileSystemWatcher();
            watcher.Path = path;

            /* Watch for changes in LastWrite times. */
            watcher.NotifyFilter = NotifyFilters.LastWrite;

            //look for DayZLast profile files only
            watcher.Filter = Environment.UserName + ".DayZProfile";

            // A profile chosen by hand is watched under its own name, in its own folder.
            if (File.Exists(lblFileNamePath.Text))
            {
                watcher.Path = Path.GetDirectoryName(lblFileNamePath.Text);
                watcher.Filter = Path.GetFileName(lblFileNamePath.Text);
            }

            // Add event handlers.
            watcher.Changed += new FileSystemEventHandler(OnChanged);

            // Begin watching.
            watcher.EnableRaisingEvents = true;
        }

        // Define the event handlers.
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            //sleep on thread to give DayZLast time to write file
            Thread.Sleep(5000);

            SetServerInfo();
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.paypal.com/cgi-bin/webscr");
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong! Rest assured the cleanup monkeys have been sent!", "Woops!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
