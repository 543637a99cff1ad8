/*
 * Runs the scoreboard's remote-control and side-panel features on one form. A local HttpListener
 * serves a control page and reads commands from each request's raw URL. A command runs only if the
 * URL contains the PIN shown on screen, and it is handed to the form's thread to act on the
 * scoreboard. A timer repeatedly posts the current scoreboard fields to a remote endpoint. Other
 * handlers toggle penalty panels mirrored on FormSc1, open a detached FormSc4 view, and persist
 * count mode and settings to settings.ini under the user's Personal folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using SolneVan.AutoVersioning;

namespace SolneVan
{
    public partial class FormSc3 : Form
    {
        #region Web remote

        /// <summary>
        /// Created on each Start click and read by GetContextCallback on thread-pool threads; Stop
        /// only stops it, and the next Start replaces it.
        /// </summary>
        HttpListener Listener;
        /// <summary>
        /// One static client shared by every ToCloud post, so repeated timer ticks reuse a single
        /// HttpClient.
        /// </summary>
        static readonly HttpClient remoteClient = new HttpClient();
        /// <summary>
        /// Matches SetTextWebRemote so that method can re-invoke itself through Control.Invoke.
        /// </summary>
        delegate void SetTextCallback(string text);

        /// <summary>
        /// Builds a string of length digits from 1 to 9, never 0, using a cryptographic generator;
        /// length 0 returns an empty string.
        /// </summary>
        public static string RandomNo(int length)
        {
            // With nine digits, every character of the result is one of these.
            const string digits = "123456789";
            char[] result = new char[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < length; i++)
                {
                    // Rejection sampling: 252 is 9 × 28, the largest multiple of 9 not above 256,
                    // so bytes 252–255 are redrawn and each digit has equal odds.
                    do
                    {
                        rng.GetBytes(buffer);
                    }
                    while (buffer[0] >= 252);
                    // Example: byte 250 gives 250 % 9 = 7, which selects '8'.
                    result[i] = digits[buffer[0] % digits.Length];
                }
            }
            return new string(result);
        }

        /// <summary>
        /// Returns the first IPv4 address the local host name resolves to, in the order DNS lists
        /// them, and skips IPv6 entries.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // When this throws inside btnWebRemote_Click, the exception lands in that method's
            // catch block.
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

        /// <summary>
        /// Clears only after a yes; every PictureBox in panel3 and in FormSc1's grpPenalty loses
        /// its image, and other control types are left as they are.
        /// </summary>
        private void btnResetPenalty_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show(Properties.Resources.btnReset + "?", Properties.Resources.btnReset, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.Yes)
            {
                foreach (System.Windows.Forms.Control c in panel3.Controls)
                {
                    if (c is PictureBox)
                    {
                        System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)c;
                        p.Image = null;
                    }
                }
                // If FormSc1 is not open, OpenForms returns null and the member access throws; the
                // empty catch leaves the local panel cleared anyway.
                try
                {
                    FormSc1 f1 = (FormSc1)Application.OpenForms["FormSc1"];
                    foreach (System.Windows.Forms.Control c in f1.grpPenalty.Controls)
                    {
                        if (c is PictureBox)
                        {
                            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)c;
                            p.Image = null;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Toggles panel3 and keeps FormSc1's grpPenalty at the same visibility; the local panel's
        /// current state decides which way both go.
        /// </summary>
        private void btnPenalty_Click(object sender, EventArgs e)
        {
            if (panel3.Visible)
            {
                panel3.Visible = false;
                try
                {
                    FormSc1 f1 = (FormSc1)Application.OpenForms["FormSc1"];
                    f1.grpPenalty.Visible = false;
                }
                catch { }
            }
            else
            {
                panel3.Visible = true;
                try
                {
                    FormSc1 f1 = (FormSc1)Application.OpenForms["FormSc1"];
                    f1.grpPenalty.Visible = true;
                }
                catch { }
            }
        }

        #endregion



        #region Timer Control Methods

        /// <summary>
        /// isWritingTitle is true only while txtHome has focus.
        /// </summary>
        private void txtHome_Enter(object sender, EventArgs e)
        {
            isWritingTitle = true;
        }

        private void txtHome_Leave(object sender, EventArgs e)
        {
            isWritingTitle = false;
        }

        /// <summary>
        /// Counts the label down by one per tick. The label text is the counter, so it must hold an
        /// integer or Convert throws.
        /// </summary>
        private void timerControlBlock_Tick(object sender, EventArgs e)
        {
            lblWait30Secs.Text = (Convert.ToInt32(lblWait30Secs.Text) - 1).ToString();

            // At exactly "0" the block panel is hidden and Dynamics/r is reset to "0" in
            // settings.ini. A start value of 0 or less would go negative and never match.
            if (lblWait30Secs.Text == "0")
            {
                timerControlBlock.Stop();
                pnlBlock.Visible = false;

                Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                ini.IniWriteValue("Dynamics", "r", "0");
            }
        }

        #endregion



        #region Label Control Methods

        /// <summary>
        /// One-shot: hides the up-to-date label and stops its own timer on the first tick.
        /// </summary>
        private void timerLabelUpdate_Tick(object sender, EventArgs e)//label appuptodate
        {
            lblAppUpToDate.Visible = false;
            timerLabelUpdate.Stop();
        }

        #endregion



        #region Web remote method
        /// <summary>
        /// The button caption is the state: "Start" opens the listener and shows a fresh 4-digit
        /// PIN, and any other caption stops it.
        /// </summary>
        private void btnWebRemote_Click(object sender, EventArgs e)
        {
            if (btnWebRemote.Text == "Start")
            {
                if (!HttpListener.IsSupported)
                {
                    // If HttpListener is not supported, the click does nothing and gives no
                    // message.
                    return;
                }
                try
                {
                    Listener = new HttpListener();
                    Listener.Prefixes.Add(Prefix);
                    Listener.Start();
                    // Only one pending accept is posted here; GetContextCallback posts the next
                    // one.
                    Listener.BeginGetContext(GetContextCallback, null);
                    btnWebRemote.Text = "Stop";
                    pnlWebRemote.Visible = true;
                    //generate random key
                    webRemoteKey = RandomNo(4);
                    lblWebRemoteKey.Text = "PIN: " + webRemoteKey;

                    // The displayed address uses port 3070 and the first local IPv4 address.
                    txtWebRemoteUrl.Text = "http://" + GetLocalIPAddress() + ":3070";
                }
                catch
                {
                    // Any failure while starting, from listener setup or address lookup, leads to
                    // this prompt.
                    DialogResult r = MessageBox.Show("App will restart and configure web remote control.\nThis process is required only once.\nConfirm?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        var identity = WindowsIdentity.GetCurrent();
                        var principal = new WindowsPrincipal(identity);
                        bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                        // Only a non-admin process records Dynamics/web = 1, relaunches through
                        // RunElevated and exits. An admin process that fails here just returns
                        // with the button still showing "Start".
                        if (!isAdmin)
                        {
                            Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                            ini.IniWriteValue("Dynamics", "web", "1");

                            RunElevated(System.Windows.Forms.Application.ExecutablePath);
                            this.Close();
                            System.Windows.Forms.Application.Exit();
                        }
                    }
                }
            }
            else
            {
                // Stopping makes the pending BeginGetContext complete; its EndGetContext then
                // throws, and the callback's catch ends it.
                Listener.Stop();
                btnWebRemote.Text = "Start";
                pnlWebRemote.Visible = false;
            }
        }

        /// <summary>
        /// Handles one request: it posts the next accept first so later requests are not missed,
        /// sends the URL to the form as a command, then replies with the embedded page filled with
        /// current team names.
        /// </summary>
        void GetContextCallback(IAsyncResult ar)
        {
            HttpListenerContext context = null;
            try
            {
                context = Listener.EndGetContext(ar);
                Listener.BeginGetContext(GetContextCallback, null);

                // This blocks the listener thread until the form's thread has processed the
                // command, because SetTextWebRemote uses Invoke.
                SetTextWebRemote(context.Request.RawUrl);

                //remote web page 
                string s = Properties.Resources.remotewithcode;
                // This runs on a thread-pool thread, so the team names are read on the form's thread.
                s = s.Replace("leftSideTeam", (string)Invoke(new Func<string>(() => txtHome.Text)));
                s = s.Replace("rightSideTeam", (string)Invoke(new Func<string>(() => txtAway.Text)));

                // The page is sent as UTF-8 and ContentLength64 is the encoded byte count, not the
                // string length.
                byte[] data = Encoding.UTF8.GetBytes(s);

                HttpListenerResponse response = context.Response;

                response.ContentType = "text/html";
                response.ContentLength64 = data.LongLength;
                response.StatusCode = (int)HttpStatusCode.OK;
                response.OutputStream.Write(data, 0, data.Length);
                response.OutputStream.Close();
            }
            catch { if (context != null) context.Response.Abort(); }
        }
        /// <summary>
        /// Marshals to the form's thread when called from the listener thread, then stores the URL
        /// in txtWebRemoteSetText and runs webRemoteControl there.
        /// </summary>
        public void SetTextWebRemote(string text)
        {
            if (this.txtWebRemoteSetText.InvokeRequired)
            {

                SetTextCallback d = new SetTextCallback(SetTextWebRemote);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtWebRemoteSetText.Text = text;
                webRemoteControl();
            }
        }

        /// <summary>
        /// Parses the command from the stored URL: the text after the first PIN match, with the
        /// four PIN characters skipped.
        /// </summary>
        private void webRemoteControl()
        {
            // Contains matches the PIN anywhere in the URL, so any request carrying it counts as
            // authorised.
            if (txtWebRemoteSetText.Text.Contains(webRemoteKey))
            {
                lblWebRemoteStatus.Text = "Last transmission status: OK";
                lblWebRemoteStatus.ForeColor = Color.Green;

                string txt = txtWebRemoteSetText.Text;
                // Example: URL "/?1234sh1" with PIN "1234" gives result "sh1", which runs
                // homeScore1.
                string result = txt.Substring(txt.IndexOf(webRemoteKey) + 4, txt.Length - txt.IndexOf(webRemoteKey) - 4);

                // Checks are exact string matches, so trailing characters after a code stop it
                // from running; stp and crc are prefix checks instead.
                if (result == "mcs") startMainTimer();
                if (result == "mcp") pauseMainTimer();

                if (result == "sh1") homeScore1();
                if (result == "sa1") awayScore1();
                if (result == "shc") homeScoreCorrection();
                if (result == "sac") awayScoreCorrection();

                if (result == "rep") periodPlus();
                if (result == "rem") periodMinus();

                if (result == "new") StartNewGame();

                // Only one digit after "stp" is used: "stp3" sets numericUpDown16 to 3 before
                // calling button13_Click_2.
                if (result.StartsWith("stp", StringComparison.Ordinal) && result.Length > 3)
                {
                    numericUpDown16.Value = Convert.ToInt32(result.Substring(3, 1));
                    button13_Click_2(null, null);
                }
                // Sets the clock from the request: "crc45c00" gives rst "45c00", shown as "45:00"
                // and copied to timeExt.
                if (result.StartsWith("crc", StringComparison.Ordinal))
                {
                    string rst = result.Substring(3, result.Length - 3);
                    label1.Text = rst.Replace("c", ":");
                    timeExt = label1.Text;
                }
            }
            else
            {
                // Requests without the PIN still got the page in GetContextCallback; only the
                // command is refused here.
                lblWebRemoteStatus.Text = "Check PIN on webpage";
                lblWebRemoteStatus.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Launches the shown URL with the shell's default handler; errors are ignored.
        /// </summary>
        private void btnWebRemoteOpenLink_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(txtWebRemoteUrl.Text);
            }
            catch
            { }
        }

        #endregion



        #region Background photo logotype
        /// <summary>
        /// Sets the shared whichPicture selector to 4 before showing the shared openFileDialog1.
        /// </summary>
        private void btnSelectBackImage_Click(object sender, EventArgs e)
        {
            whichPicture = 4;
            openFileDialog1.ShowDialog();
        }

        #endregion



        #region Web Service

        /// <summary>
        /// Unchecking also stops the upload timer and resets the caption, so the next start click
        /// begins from "Start".
        /// </summary>
        private void chkActivateWEBService_CheckedChanged(object sender, EventArgs e)
        {
            if (chkActivateWEBService.Checked)
            {
                grpWebService.Enabled = true;
            }
            else
            {
                grpWebService.Enabled = false;
                timer7_webServiceReg.Stop();
                btnStartWEBService.Text = "Start";
            }
        }

        /// <summary>
        /// Opens an external web page in the default browser; launch errors are ignored.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.evvidex.example/livegamesoccer.html");
            }
            catch { }
        }

        /// <summary>
        /// Makes sure a persistent id exists, then toggles the upload timer by caption.
        /// </summary>
        private void btnStartWEBService_Click(object sender, EventArgs e)
        {
            Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            textBox1.Text = ini.IniReadValue("Sets", "wsid");

            // An id shorter than 4 characters, including a missing key, is replaced with a new
            // 8-digit one and saved under Sets/wsid, so later runs reuse it.
            if (textBox1.Text.Length < 4)
            {
                string result;
                Random rnd = new Random();
                // Each digit is 0–9 and can include leading zeros, for example "04719263".
                result = rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString() + rnd.Next(0, 10).ToString();

                textBox1.Text = result;

                ini.IniWriteValue("Sets", "wsid", result);
            }



            if (btnStartWEBService.Text == "Start")
            {
                timer7_webServiceReg.Start();
                btnStartWEBService.Text = "Stop";
            }
            else
            {
                timer7_webServiceReg.Stop();
                btnStartWEBService.Text = "Start";
            }
        }

        /// <summary>
        /// Counts ticks while registration is false, but still uploads on each tick. At 60 such
        /// ticks it turns off the whole web service UI, unchecks and disables its checkbox, and
        /// shows the registration warning.
        /// </summary>
        private void timer7_webServiceReg_Tick(object sender, EventArgs e)
        {
            if (!registration) unregisteredCount++;
            ToCloud();

            if (unregisteredCount >= 60)
            {
                chkActivateWEBService.Enabled = false;
                chkActivateWEBService.Checked = false;
                grpWebService.Enabled = false;
                timer7_webServiceReg.Stop();
                btnStartWEBService.Text = "Start";
                lblRegisterWarning.Visible = true;
            }
        }

        /// <summary>
        /// async void, so each tick starts a post and does not wait for it; slow posts can overlap,
        /// and all errors are swallowed.
        /// </summary>
        private async void ToCloud()
        {
            // Snapshots field values on the form's thread before the first await: id, team names,
            // clock label1, scores label32/label35, label76, period, and the local short time.
            var values = new Dictionary<string, string>
            {
                {"domain", textBox1.Text },
                {"a1", textBox27.Text },
                {"a2", txtHome.Text },
                {"a3", txtAway.Text },
                {"a4",label1.Text },
                {"a5",label32.Text },
                {"a6",label35.Text },
                {"a7",label76.Text },
                {"a8",textBox68.Text },
                {"a9",DateTime.Now.ToShortTimeString() }
            };

            try
            {
                var content = new FormUrlEncodedContent(values);
                var response = await remoteClient.PostAsync("https://www.evvidex.example/cloud/upload.php", content);
                var responseString = await response.Content.ReadAsStringAsync();
            }
            catch { }
        }




        #endregion

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            Form10 f10 = new Form10();
            f10.Show();
        }

        /// <summary>
        /// Checking opens a new FormSc4 filled with a one-time copy of names, clock, scores, period
        /// and team pictures. Unchecking closes the FormSc4 found in OpenForms.
        /// </summary>
        private void chkSeparatePanel1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSeparatePanel1.Checked)
            {
                FormSc4 f4 = new FormSc4();
                f4.Width = 300;
                f4.Height = 300;
                f4.FormBorderStyle = FormBorderStyle.FixedDialog;
                f4.TopMost = true;
                f4.MaximizeBox = false;
                f4.MinimizeBox = false;

                f4.lblHome.Text = txtHome.Text;
                f4.lblAway.Text = txtAway.Text;
                f4.lblClock.Text = label1.Text;
                f4.lblHomeScore.Text = label32.Text;
                f4.lblAwayScore.Text = label35.Text;
                f4.lblPeriod.Text = textBox68.Text;
                f4.lblPeriodLabel.Text = txtHalfTime.Text;
                f4.pictureHome.Image = pictureBox14.Image;
                f4.pictureAway.Image = pictureBox15.Image;

                // The registration panel on the detached form is hidden only for registered
                // copies.
                if (registration) f4.pnlRegister.Visible = false;

                f4.Show();
                // The max/min buttons are enabled only while the detached form is open, because
                // their handlers cast OpenForms["FormSc4"] with no null check.
                btnSeparete1Max.Enabled = true;
                btnSeparete1Min.Enabled = true;
            }
            else
            {
                try
                {
                    FormSc4 f4 = (FormSc4)Application.OpenForms["FormSc4"];
                    f4.Close();
                    btnSeparete1Max.Enabled = false;
                    btnSeparete1Min.Enabled = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Full-screen mode: hides panel27, removes the border and maximises; TopMost is cleared so
        /// other windows can come forward.
        /// </summary>
        private void btnSeparete1Max_Click(object sender, EventArgs e)
        {
            FormSc4 f4 = (FormSc4)Application.OpenForms["FormSc4"];
            f4.panel27.Visible = false;
            f4.FormBorderStyle = FormBorderStyle.None;
            f4.WindowState = FormWindowState.Maximized;
            f4.TopMost = false;
        }

        /// <summary>
        /// Restores the 300×300 fixed, always-on-top window that chkSeparatePanel1 created; panel27
        /// is not shown again here.
        /// </summary>
        private void btnSeparete1Min_Click(object sender, EventArgs e)
        {
            FormSc4 f4 = (FormSc4)Application.OpenForms["FormSc4"];
            f4.FormBorderStyle = FormBorderStyle.FixedDialog;
            f4.WindowState = FormWindowState.Normal;
            f4.Width = 300;
            f4.Height = 300;
            f4.TopMost = true;
        }

        /// <summary>
        /// Runs on both check and uncheck. It writes "up" only when checked, but the clock reset to
        /// "00:00" and showing label76 happen either way.
        /// </summary>
        private void radioCountUp_CheckedChanged(object sender, EventArgs e)
        {
            Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            if (radioCountUp.Checked) ini.IniWriteValue("Count", "count", "up");
            timeExt = "00:00";
            label1.Text = timeExt;
            label76.Visible = true;
        }

        /// <summary>
        /// Writes "down" when checked and sets the clock to the countdown minutes; like the
        /// count-up handler, the display change also runs on uncheck.
        /// </summary>
        private void radioCountDown_CheckedChanged(object sender, EventArgs e)
        {
            Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            if (radioCountDown.Checked) ini.IniWriteValue("Count", "count", "down");
            try
            {
                string strCountDown = "";
                // Pads single-digit minutes: 5 becomes "05:00", and 12 stays "12:00".
                if (numCountDown.Value.ToString().Length == 1)
                {
                    strCountDown = "0" + numCountDown.Value.ToString();
                }
                else
                {
                    strCountDown = numCountDown.Value.ToString();
                }
                label1.Text = strCountDown + ":00";
                timeExt = label1.Text;
                label76.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Ignored until windowLoaded, so values set during load are not written back. After that,
        /// each change saves Count/countdown and resets the clock display using the same padding as
        /// radioCountDown.
        /// </summary>
        private void numCountDown_ValueChanged(object sender, EventArgs e)
        {
            if (windowLoaded)
            {
                Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                ini.IniWriteValue("Count", "countdown", numCountDown.Value.ToString());
                try
                {
                    string strCountDown = "";
                    if (numCountDown.Value.ToString().Length == 1)
                    {
                        strCountDown = "0" + numCountDown.Value.ToString();
                    }
                    else
                    {
                        strCountDown = numCountDown.Value.ToString();
                    }
                    label1.Text = strCountDown + ":00";
                    timeExt = label1.Text;
                }
                catch { }
            }
        }

        /// <summary>
        /// Saves the running ProductVersion as Sets/version when the new-version panel is closed.
        /// </summary>
        private void btnCloseNewVersion_Click(object sender, EventArgs e)
        {
	    pnlNewVersionAd.Visible = false;
            Ini.IniFile ini = new Ini.IniFile(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            ini.IniWriteValue("Sets", "version", Application.ProductVersion.ToString());
        }

        /// <summary>
        /// Designer-pattern dispose: components are released only on an explicit dispose, then the
        /// base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
