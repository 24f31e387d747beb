/*
 * xUnit tests that drive the real frmDayZServer window and check it against profile files written
 * under a temporary home folder. Each test writes or omits the profile, opens the form, clicks its
 * buttons by control name, reads its labels back and compares them with the constants. Modal
 * dialogs block the calling code, so OnDialog registers a timer beforehand that answers the dialog
 * from inside its own message loop. The tests share one profile path, the open-forms list and the
 * clipboard, so parallel runs are disabled. The constructor deletes the profile before each test,
 * and Dispose disposes every form still open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DayZLast_Server.Tests
{
    /// <summary>
    /// Runs the real form under Mono (README's test command: MONO_IOMAP=all, MONO_MANAGED_WATCHER=1,
    /// HOME pointed at a temporary folder, Xvfb).
    /// </summary>
    public class frmDayZServerTests : IDisposable
    {
        /// <summary>
        /// Two address/name pairs: tests write the first pair, then rewrite or pick a file with the
        /// next pair, so a label change shows that the form reread the file.
        /// </summary>
        private const string szIP = "203.0.113.7:2302";
        private const string szName = "DayZ Origins 7";
        private const string szNextIP = "198.51.100.4:2402";
        private const string szNextName = "Next Server";

        private readonly string szHome = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private readonly string szProfileFile;

        public frmDayZServerTests()
        {
            // Profiles are written and deleted here: never in a real home folder.
            if (!szHome.StartsWith(Path.GetTempPath()))
                throw new InvalidOperationException("Run the tests with HOME set to a temporary folder, as README.md does.");

            // The profile path is joined with backslashes as <home>\DayZ\<user>.DayZProfile, and
            // StartShowsDefaultProfile compares it with lblFileNamePath character for character.
            Directory.CreateDirectory(szHome + "\\DayZ");
            szProfileFile = szHome + "\\DayZ\\" + Environment.UserName + ".DayZProfile";
            // Each test starts with no profile; File.Delete does not throw when the file is
            // already absent.
            File.Delete(szProfileFile);
        }

        public void Dispose()
        {
            // The ToList snapshot is needed because disposing a form removes it from
            // Application.OpenForms, which would change the collection mid-loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        private static string Profile(string szServer, string szName)
        {
            return "lastMPServer=\"" + szServer + "\";\nlastMPServerName=\"" + szName + "\";\n";
        }

        private static frmDayZServer Open()
        {
            frmDayZServer form = new frmDayZServer();
            // Show runs the form's Load handler, and DoEvents handles pending messages, so labels
            // hold their loaded values on return.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string Label(Form form, string szName)
        {
            // Controls[name] searches only the form's direct children by Name; an unknown name
            // returns null and the .Text access throws.
            return form.Controls[szName].Text;
        }

        private static void Click(Form form, string szName)
        {
            ((Button)form.Controls[szName]).PerformClick();
        }

        /// <summary>
        /// Acts on the next modal dialog from inside the dialog's own message loop.
        /// </summary>
        private static void OnDialog(Action<Form> action)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while ShowDialog blocks. It must be started before the call that opens the dialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // It polls every 200 ms for the first modal form. It stops before acting, so the
                // action runs once. If no dialog ever appears, the timer keeps ticking.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
        }

        [Fact]
        public void StartShowsDefaultProfile()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));

            Form form = Open();

            Assert.Equal(szProfileFile, Label(form, "lblFileNamePath"));
            Assert.Equal(File.GetLastWriteTime(szProfileFile).ToString(), Label(form, "lblTimeStamp"));
            Assert.Equal(szIP, Label(form, "lblServerIP"));
            Assert.Equal(szName, Label(form, "lblServerName"));
        }

        [Fact]
        public void StartWithoutProfileAsksForOneAndOpensWhenCancelled()
        {
            string szTitle = null;
            // With no profile, Open shows the locate dialog while the form starts; closing it acts
            // as cancel.
            OnDialog(dialog => { szTitle = dialog.Text; dialog.Close(); });

            Form form = Open();

            Assert.Equal("Locate your DayZ profile", szTitle);
            Assert.Equal("No File Set", Label(form, "lblFileNamePath"));
        }

        [Fact]
        public void SetFileInfoPicksProfileUnderAnotherName()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            string szPicked = Path.Combine(szHome, "Player.DayZProfile");
            File.WriteAllText(szPicked, Profile(szNextIP, szNextName));
            Form form = Open();

            OnDialog(dialog =>
            {
                // Types the picked path into the dialog's first editable combo box, then clicks
                // the dialog's accept button.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = szPicked;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click(form, "btnSetFileInfo");
            // Set File Info only chooses the file; the server labels are checked after Set Server
            // reads it.
            Click(form, "btnSetServer");

            Assert.Equal(szPicked, Label(form, "lblFileNamePath"));
            Assert.Equal(szNextIP, Label(form, "lblServerIP"));
            Assert.Equal(szNextName, Label(form, "lblServerName"));
            // Reading the picked profile must leave its contents untouched.
            Assert.Equal(Profile(szNextIP, szNextName), File.ReadAllText(szPicked));
        }

        [Fact]
        public void SetServerLooksForDefaultProfileAgainAndRereadsIt()
        {
            // Dismisses the startup dialog, so the profile is created only after the form is open.
            OnDialog(dialog => dialog.Close());
            Form form = Open();

            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            Click(form, "btnSetServer");
            Assert.Equal(szProfileFile, Label(form, "lblFileNamePath"));
            Assert.Equal(szIP, Label(form, "lblServerIP"));

            File.WriteAllText(szProfileFile, Profile(szNextIP, szNextName));
            Click(form, "btnSetServer");
            Assert.Equal(szNextIP, Label(form, "lblServerIP"));
            Assert.Equal(szNextName, Label(form, "lblServerName"));
        }

        [Fact]
        public void RewrittenProfileRefreshesTheLabelsByItself()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            Form form = Open();

            File.WriteAllText(szProfileFile, Profile(szNextIP, szNextName));
            // No button is clicked: the loop pumps messages every 100 ms until the name label
            // changes or 30 seconds pass, and the asserts then fail on a timeout.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (Label(form, "lblServerName") != szNextName && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            Assert.Equal(szNextIP, Label(form, "lblServerIP"));
            Assert.Equal(szNextName, Label(form, "lblServerName"));
        }

        [Fact]
        public void CopyButtonsPutTheLabelsOnTheClipboard()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            Form form = Open();

            Click(form, "btnCopyIP");
            Assert.Equal(szIP, Clipboard.GetText());

            Click(form, "btnCopyServer");
            Assert.Equal(szName, Clipboard.GetText());
        }

        [Fact]
        public void CancelExitsTheApplication()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            // The form is run with Application.Run rather than Open, so an exit from Cancel ends
            // the loop and returns control here.
            frmDayZServer form = new frmDayZServer();
            bool bTimedOut = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // First tick clicks Cancel; a second one means the application did not exit.
                bTimedOut = timer.Tag != null;
                timer.Tag = true;
                if (bTimedOut)
                    form.Close();
                else
                    Click(form, "btnCancel");
            };
            timer.Start();

            Application.Run(form);
            timer.Stop();

            Assert.False(bTimedOut);
        }

        [Fact]
        public void DonateWarnsWhenThePageCannotOpen()
        {
            File.WriteAllText(szProfileFile, Profile(szIP, szName));
            Form form = Open();
            string szTitle = null;
            // The profile exists, so no dialog appears at startup; the handler is left for the one
            // that Donate raises.
            OnDialog(dialog => { szTitle = dialog.Text; dialog.Close(); });

            Click(form, "btnDonate");

            Assert.Equal("Woops!", szTitle);
        }

        [Fact]
        public void ShortLinesAreSkippedAndAMissingKeyLeavesItsLabel()
        {
            // The first line lacks the key="value" shape, and lastMPServerName is absent, so
            // lblServerName keeps its initial text, "Server Name".
            File.WriteAllText(szProfileFile, "version=1;\nlastMPServer=\"203.0.113.7:2302\";\n");

            Form form = Open();

            Assert.Equal(szIP, Label(form, "lblServerIP"));
            Assert.Equal("Server Name", Label(form, "lblServerName"));
        }
    }
}
