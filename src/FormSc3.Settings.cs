/*
 * Event handlers for the control form that push scoreboard state to two display forms, FormSc1 and
 * FormSc4, and save user choices to a settings.ini in the app's folder under the user's Personal
 * folder. They also handle registration, video playback, and team and settings import and export.
 * Each handler finds the other forms by name through Application.OpenForms and usually wraps the
 * update in an empty catch. If a display form is closed, the lookup returns null, the member
 * access throws, and that update is silently skipped. Copying to the displays goes through the
 * label TextChanged handlers: setting label1, label32, label35 or label76 here makes those
 * handlers copy the text to both forms. Shared fields such as timeExt, fontIndex, importTeamData,
 * toplam and loginEntry carry state between handlers. Language change, factory reset and settings
 * import all depend on an app restart.
 */
using System;
using System.Xml;
using Ini;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Principal;

namespace SolneVan
{
    public partial class FormSc3 : Form
    {


        //Manual Period Count
        private void button12_Click_2(object sender, EventArgs e)
        {
            // Manual period entry builds an "mm:ss" string from numericUpDown5 (minutes) and
            // numericUpDown4 (seconds), adding a leading zero to any single-digit value: 7 and 5
            // give "07:05", while 12 and 30 give "12:30".
            DialogResult result1 = MessageBox.Show(Properties.Resources.M_ManuelPeriodEntry, Properties.Resources.grpTimeCorrection, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                try
                {
                    string minutes;
                    if (numericUpDown5.Value.ToString().Length == 1)
                    {
                        minutes = "0" + numericUpDown5.Value.ToString();
                    }
                    else
                    {
                        minutes = numericUpDown5.Value.ToString();
                    }
                    string seconds;
                    if (numericUpDown4.Value.ToString().Length == 1)
                    {
                        seconds = "0" + numericUpDown4.Value.ToString();
                    }
                    else
                    {
                        seconds = numericUpDown4.Value.ToString();
                    }

                    
                    // Setting label1 triggers label1_TextChanged, which copies the clock to both
                    // display forms. timeExt keeps the same string for the timing code.
                    label1.Text = minutes + ":" + seconds;
                    timeExt = label1.Text;

                }
                catch
                {

                }

            }
        }

        //Display on main panel
        private void button13_Click_2(object sender, EventArgs e)
        {

            // The button text doubles as the toggle state: matching the resource string means the
            // panel is currently hidden, so this click shows it.
            if (btnDisplayOnMain.Text == Properties.Resources.btnDisplayOnMain)
            {
                  // The hide text is a fixed literal, while the else branch restores the resource
                  // string, which is the only value the check above compares against.
                  btnDisplayOnMain.Text = "Hide on Main Panel";
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    // Shows numericUpDown16 with a leading plus sign on FormSc1's label54 (for
                    // example 3 becomes "+3") and reveals panel11.
                    frm1.label54.Text = "+" + numericUpDown16.Value.ToString();
                    frm1.panel11.Visible = true;
                }
                catch
                {

                }
            }
            else
            {
                btnDisplayOnMain.Text = Properties.Resources.btnDisplayOnMain;
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.panel11.Visible = false;
                }
                catch
                {

                }


            }
            
        }


        //Chose type of font
        private void radioButton22_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well, so this guard acts only
            // for the newly checked one. Index 0 is saved to the INI as fonttype "3";
            // radioButton23 maps index 3 to "4", so the form index and the stored value are not
            // the same number.
            if (radioButton22.Checked)
            {
                fontIndex = 0;
                IniFile settings = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                settings.IniWriteValue("Font", "fonttype", "3");
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.fontIndex = fontIndex;
                    // FormSc1's fontIndex is assigned before fontselect() is called. A missing
                    // FormSc1 skips the display update, but the INI value above is already
                    // written.
                    frm1.fontselect();
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// label76 holds the extra-time text. "+00:00" means no added time, so the extra-time
        /// element on both displays is hidden; any other value is shown. Each form is updated in
        /// its own try, so a closed FormSc1 does not stop the FormSc4 update.
        /// </summary>
        private void label76_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                if (label76.Text == "+00:00")
                    frm1.panel21.Visible = false;
                else
                    frm1.panel21.Visible = true;

                frm1.label92.Text = label76.Text;

            }
            catch
            {

            }
            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                if (label76.Text == "+00:00")
                    frm4.lblClockEx.Visible = false;
                else
                    frm4.lblClockEx.Visible = true;
                frm4.lblClockEx.Text = label76.Text;
            }
            catch
            {

            }
        }

        private void FormSc3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this control form ends the whole application, including any open display
            // forms.
            Application.Exit();
        }




        private void button143_Click(object sender, EventArgs e)
        {
            try
            {
                // Version check: reads an XML document from the web with the resolver set to null
                // and DTDs ignored, so no DTD or external resource is fetched while parsing.
                XmlDocument veridocs = new XmlDocument();
                veridocs.XmlResolver = null;
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create("http://www.scoreboard-vendor.example/versionsoccer.xml", readerSettings))
                {
                    veridocs.Load(reader);
                }
                XmlNodeList nl1 = veridocs.GetElementsByTagName("version");
                XmlNodeList nl2 = veridocs.GetElementsByTagName("message");

                // Compares the running ProductVersion as a plain string with the first <version>
                // element. Either message also shows the first <message> text. A network error,
                // parse error or missing element (nl1[0] is null) is swallowed without any
                // message.
                if (Application.ProductVersion.ToString() == nl1[0].InnerText)
                {
                    MessageBox.Show(Properties.Resources.Oldversion + "\n\n" + nl2[0].InnerText);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Newversion + "\n\n" + nl2[0].InnerText);
                }

            }
            catch
            {
                
            }
        }

        private void button144_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the page with the system's default handler for the URL; a failure to
                // launch is ignored.
                System.Diagnostics.Process.Start("http://scoreboard-vendor.example/register.html");
            }
            catch
            {

            }
        }

        private void button145_Click(object sender, EventArgs e)
        {
            
            try
            {
                // Activation check: reads the Windows ProductId from HKLM, using the registry view
                // that matches the OS bitness, and reduces its digits to a six-digit number,
                // Hesap. That number is compared with a value derived from the key typed into
                // textBox38.
                RegistryKey r = null;
                if (System.Environment.Is64BitOperatingSystem)
                {
                    r = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    r = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }
                RegistryKey rk = r.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");
                string a;
                a = rk.GetValue("ProductId").ToString();
                // Appends each digit of ProductId, as a character, to the string field toplam; all
                // non-digit characters are dropped.
                for (int i = 0; i < a.Length; i++)
                {
                    if (Char.IsNumber(a[i]))
                    {
                        toplam += a[i];
                    }
                }
                // Strips leading zeros by cutting toplam at the first non-zero character. For
                // example, "00123456789" becomes "123456789" and then "123456" at the next step.
                // If every character is '0', the loop never breaks and toplam is left unchanged.
                for (int j = 0; j < toplam.Length; j++)
                {
                    if (toplam.Substring(j, 1) != "0")
                    {
                        toplam = toplam.Substring(j, toplam.Length - j);
                        break;
                    }
                }
                // Fewer than six characters here makes Substring throw, which reaches the outer
                // catch and shows the generic error. loginEntry is not decremented in that case.
                toplam = toplam.Substring(0, 6);
                int Hesap = Convert.ToInt32(toplam);
                string Key = textBox38.Text;
                // Drops the first four characters of the typed key and parses the rest as an int.
                // A key shorter than four characters, or a remainder that is non-numeric or too
                // large for an int, throws into the outer catch. None of these count as a failed
                // attempt.
                int leng = Key.Length - 4;
                Key = Key.Substring(4, leng);
                int Anahtar = Convert.ToInt32(Key);
                // Integer arithmetic, so the division by 2 truncates toward zero before the final
                // subtraction.
                Anahtar = (Anahtar - 3866) / 2 - 3866;
                if (Hesap == Anahtar)
                {
                    try
                    {
                        RegistryKey r1 = null;
                        if (System.Environment.Is64BitOperatingSystem)
                        {
                            r1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        }
                        else
                        {
                            r1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        }
                        // Writing under HKLM needs administrative rights. If CreateSubKey or
                        // SetValue throws, the tab text, the registration flag and the success
                        // message are all skipped and the Code-102 message is shown instead.
                        RegistryKey rk1 = r1.CreateSubKey("SOFTWARE\\\\Evvidex\\\\Soccer");
                        rk1.SetValue("Key", textBox38.Text);
                        tabRegister.Text = "Registered";
                        registration = true;
                        MessageBox.Show("You have activated successfully.Thanks.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabControl;
                    }
                    catch
                    {
                        MessageBox.Show("Code-102: An error occured while accessing WinRegistry.\nCheck administrative privileges =>\n(for the first time, close app, right click exe file\nand select Run as administrator; then, enter code again)");
                    }
                    // Runs after a match whether or not the registry write succeeded. It stops
                    // FormSc1's timer1 and hides label82 and label83.
                    try
                    {
                        FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                        frm1.timer1.Stop();
                        frm1.label82.Visible = false;
                        frm1.label83.Visible = false;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Only a well-formed key that does not match costs an attempt. The app exits
                    // once the counter reaches exactly zero.
                    loginEntry = loginEntry - 1;
                    MessageBox.Show("Wrong code. Remaining Login Attempt(" + loginEntry + ") Please Check.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (loginEntry == 0)
                        Application.Exit();
                }

            }
            catch
            {
                MessageBox.Show("An Error Occured!");
            }
        }

        private void button146_Click(object sender, EventArgs e)
        {
            // Get current user
            WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());

            // Determine if they are in admin role
            bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
            // Restart elevated if they are not admin
            if (!hasAdministrativeRight)
            {
                // For a non-admin user, passes the executable path to RunElevated and then shuts
                // this instance down. An admin user sees no effect from this button.
                RunElevated(Application.ExecutablePath);
                this.Close();
                Application.Exit();

            }
        }

      

     

        //Chose type of font
        private void radioButton23_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton23.Checked)
            {
                // Index 3 is stored as fonttype "4"; see radioButton22 for the other pair.
                fontIndex = 3;
                IniFile settings = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                settings.IniWriteValue("Font", "fonttype", "4");
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.fontIndex = fontIndex;
                    frm1.fontselect();
                }
                catch
                {

                }
            }
        }

        private void button75_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a web search in the default browser; any launch failure is ignored, as
                // with the other link buttons below.
                System.Diagnostics.Process.Start("https://www.google.com/search?q=extend+these+displays");
            }
            catch
            {

            }
        }

        private void button98_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.scoreboard-vendor.example/tips.html");
            }
            catch
            {

            }
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A mailto link opens the default mail client, if one is registered; otherwise the
                // exception is swallowed.
                System.Diagnostics.Process.Start("mailto:support@scoreboard-vendor.example");
            }
            catch
            {

            }
        }

        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.scoreboard-vendor.example");
            }
            catch
            {

            }
        }


        //Tabs Colour
        private void tabControl2_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler for tabControl2's headers. The selected tab is filled gray with
            // white text, other tabs get the default background and the control's ForeColor, and
            // every label is drawn centered in 12-pixel bold Arial.
            Graphics g = e.Graphics;
            Brush _textBrush;



            // Get the item from the collection.
            TabPage _tabPage = tabControl2.TabPages[e.Index];

            // Get the real bounds for the tab rectangle.
            Rectangle _tabBounds = tabControl2.GetTabRect(e.Index);

            if (e.State == DrawItemState.Selected)
            {

                // Draw a different background color, and don't paint a focus rectangle.
                _textBrush = new SolidBrush(Color.White);
                g.FillRectangle(Brushes.Gray, e.Bounds);
            }
            else
            {
                _textBrush = new System.Drawing.SolidBrush(e.ForeColor);
                e.DrawBackground();
            }

            // Use our own font.
            Font _tabFont = new Font("Arial", 12.0F, FontStyle.Bold, GraphicsUnit.Pixel);

            // Draw string. Center the text.
            StringFormat _stringFlags = new StringFormat();
            _stringFlags.Alignment = StringAlignment.Center;
            _stringFlags.LineAlignment = StringAlignment.Center;
            g.DrawString(_tabPage.Text, _tabFont, _textBrush, _tabBounds, _stringFlags);
            // The brush, font and StringFormat are created on every paint and disposed here.
            // Brushes.Gray is a shared system brush, so it is not disposed.
            _textBrush.Dispose(); _tabFont.Dispose(); _stringFlags.Dispose();
        }

        /// <summary>
        /// Resets the match: stops mmTimer and clears the clock, team names, scores (label32 and
        /// label35), period box, halfTime, extra time and pictures. Each label assignment fires its
        /// TextChanged handler, so both display forms reset as well.
        /// </summary>
        private void StartNewGame()
        {
            mmTimer.Stop();
            label1.Text = "00:00";
            txtHome.Text = "Home";
            txtAway.Text = "Away";
            label32.Text = "0";
            label35.Text = "0";
            textBox68.Text = "1";
            halfTime = 1;
            label76.Text = "+00:00";
            timeExt = "00:00";
            ResetPictures();

            // In countdown mode the clock starts from numCountDown minutes, for example 45 gives
            // "45:00" and 5 gives "05:00". The extra-time label is also hidden.
            if (radioCountDown.Checked)
            {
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
                    label76.Visible = false;
                }
                catch
                {

                }
            }
        }

        private void btnNewGame_Click(object sender, EventArgs e)
        {
            // StartNewGame runs only after the user confirms; No leaves every value as it is.
            DialogResult dr = MessageBox.Show(Properties.Resources.NewGameWillBePrepared, Properties.Resources.btnNewGame, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                StartNewGame();
            }

        }

        /// <summary>
        /// Copies the home score to FormSc1.label2 and FormSc4.lblHomeScore, each in its own try so
        /// one closed form doesn't block the other.
        /// </summary>
        private void label32_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.label2.Text = label32.Text;
            }
            catch { }

            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.lblHomeScore.Text = label32.Text;
            }
            catch { }
        }

        /// <summary>
        /// Same copying for the away score, to FormSc1.label3 and FormSc4.lblAwayScore.
        /// </summary>
        private void label35_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.label3.Text = label35.Text;
            }
            catch { }

            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.lblAwayScore.Text = label35.Text;
            }
            catch { }
        }

        /// <summary>
        /// Copies the main clock text to both displays; every change to label1, including each
        /// timer tick that updates it, passes through here.
        /// </summary>
        private void label1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.label1.Text = label1.Text;
            }
            catch
            {

            }
            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.lblClock.Text = label1.Text;
            }
            catch
            {

            }
        }

        private void btnImportNames_Click(object sender, EventArgs e)
        {
            // Yes picks the left (home) side as 1 and No picks the right (away) side as 2; the
            // FileOk handler reads importTeamData to know which side to fill. Cancel opens no
            // dialog and leaves the field unchanged.
            DialogResult result1 = MessageBox.Show("Import Team Data\nto left side select [YES]\nto right side select [NO]\nor Cancel ", "Select Team", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                importTeamData = 1;
                openFileDialog5.ShowDialog();
            }
            else if (result1 == DialogResult.No)
            {
                importTeamData = 2;
                openFileDialog5.ShowDialog();
            }
        }

        /// <summary>
        /// Reads Name, Picture (an image path) and Color (a signed ARGB integer, for example
        /// -16777216 for opaque black) from the [Team] section of the chosen INI file. An exception
        /// at any step leaves the earlier assignments in place and skips resetting importTeamData.
        /// </summary>
        private void openFileDialog5_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {



                if (importTeamData == 1)
                {
                    IniFile team = new IniFile(openFileDialog5.FileName);
                    txtHome.Text = team.IniReadValue("Team", "Name").ToString();

                    // Image.FromFile keeps the source file locked while the image is alive. The
                    // same Image object is then shared by pictureBox8 and by FormSc1's team
                    // picture.
                    pictureBox14.Image = Image.FromFile(team.IniReadValue("Team", "Picture").ToString());
                    pictureBox8.Image = pictureBox14.Image;
                    panel14.BackColor = Color.FromArgb(Convert.ToInt32(team.IniReadValue("Team", "Color")));
                    txtHome.BackColor = Color.FromArgb(Convert.ToInt32(team.IniReadValue("Team", "Color")));
                    importTeamData = 0;
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox39.Image = pictureBox14.Image;
                }
                else if (importTeamData == 2)
                {
                    IniFile team = new IniFile(openFileDialog5.FileName);
                    txtAway.Text = team.IniReadValue("Team", "Name").ToString();

                    // Mirror of the home branch for the away side: pictureBox15, pictureBox10,
                    // panel15, txtAway and FormSc1.pictureBox40.
                    pictureBox15.Image = Image.FromFile(team.IniReadValue("Team", "Picture").ToString());
                    pictureBox10.Image = pictureBox15.Image;
                    panel15.BackColor = Color.FromArgb(Convert.ToInt32(team.IniReadValue("Team", "Color")));
                    txtAway.BackColor = Color.FromArgb(Convert.ToInt32(team.IniReadValue("Team", "Color")));
                    importTeamData = 0;
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox40.Image = pictureBox15.Image;
                }

            }
            catch
            { }

        }

        private void btnExportNames_Click(object sender, EventArgs e)
        {

            // Uses the same importTeamData codes as the import flow: 1 for left, 2 for right.
            DialogResult result1 = MessageBox.Show("Export Team Data\nfrom left side select [YES]\nfrom right side select [NO]\nor Cancel ", "Select Team", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                importTeamData = 1;
                saveFileDialog4.ShowDialog();
            }
            else if (result1 == DialogResult.No)
            {
                importTeamData = 2;
                saveFileDialog4.ShowDialog();
            }

        }

        /// <summary>
        /// Writes the team name from the text box, but the picture path and color are copied from
        /// the [Pictures] section of settings.ini, so the export holds whatever was last saved
        /// there. ".ini" is always appended to the chosen file name.
        /// </summary>
        private void saveFileDialog4_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (importTeamData == 1)
            {
                IniFile config_send = new IniFile(saveFileDialog4.FileName + ".ini");
                config_send.IniWriteValue("Team", "Name", txtHome.Text);
                IniFile config_picture = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                config_send.IniWriteValue("Team", "Picture", config_picture.IniReadValue("Pictures", "Home").ToString());
                config_send.IniWriteValue("Team", "Color", config_picture.IniReadValue("Pictures", "Home Color").ToString());
                importTeamData = 0;

            }
            else if (importTeamData == 2)
            {
                IniFile config_send = new IniFile(saveFileDialog4.FileName + ".ini");
                config_send.IniWriteValue("Team", "Name", txtAway.Text);
                IniFile config_picture = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                config_send.IniWriteValue("Team", "Picture", config_picture.IniReadValue("Pictures", "Away").ToString());
                config_send.IniWriteValue("Team", "Color", config_picture.IniReadValue("Pictures", "Away Color").ToString());
                importTeamData = 0;
            }

        }

        /// <summary>
        /// Saves both titles to settings.ini. An empty extra-time abbreviation is replaced with
        /// "Ex." before saving and also in the box itself.
        /// </summary>
        private void btnSaveTitles_Click(object sender, EventArgs e)
        {

            IniFile config = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            config.IniWriteValue("Titles", "HalfTime", txtHalfTime.Text);

            if (txtExtraTimeAp.Text == "")
                txtExtraTimeAp.Text = "Ex.";
            config.IniWriteValue("Titles", "ExtraTimeAp", txtExtraTimeAp.Text);
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                // Only the half-time title is pushed to the displays (FormSc1.label4 and
                // FormSc4.lblPeriodLabel); the extra-time abbreviation is only stored.
                frm1.label4.Text = txtHalfTime.Text;
            }
            catch
            { }
            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.lblPeriodLabel.Text = txtHalfTime.Text;
            }
            catch { }
            MessageBox.Show(Properties.Resources.Saved);
        }

        private void btnImportSettings_Click(object sender, EventArgs e)
        {
            // The import itself happens in openFileDialog4_FileOk once the user picks a file.
            openFileDialog4.ShowDialog();
        }

        private void btnExportSettings_Click(object sender, EventArgs e)
        {
            // The copy happens in saveFileDialog3_FileOk.
            saveFileDialog3.ShowDialog();
        }

        private void openFileDialog4_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                IniFile settings = new IniFile(openFileDialog4.FileName);
                // A file is accepted only if its [Entrance] usesettings value is exactly "true".
                // Any other file is ignored without a message.
                if (settings.IniReadValue("Entrance", "usesettings") == "true")
                {
                    // Overwrites the app's settings.ini with the chosen file; the new values are
                    // read only after a restart. Errors such as a locked or missing file are shown
                    // with their exception message.
                    System.IO.File.Copy(openFileDialog4.FileName, System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini", true);
                    MessageBox.Show(Properties.Resources.settingsWillBeActive);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void saveFileDialog3_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copies the current settings.ini to the chosen name with ".ini" appended, overwriting
            // an existing file.
            System.IO.File.Copy(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini", saveFileDialog3.FileName + ".ini", true);
        }

        private void btnResetToFactory_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Factory Settings. Confirm?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                try
                {
                    // Recursively deletes the whole settings folder. A failed delete is ignored,
                    // yet the restart message and exit still follow.
                    System.IO.Directory.Delete(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard", true);
                }
                catch { }
            }
            else
                return;
            MessageBox.Show("Settings will be active after restart");
            System.Windows.Forms.Application.Exit();

           
        }

        /// <summary>
        /// Design mode: shows FormSc1's panel23, sets its isEditing flag and disables this button.
        /// A closed FormSc1 makes the lookup throw, and the catch shows the toDesign message
        /// instead.
        /// </summary>
        private void btnRedesignMainBoard_Click(object sender, EventArgs e)
        {
            try
            {
                FormSc1 f1 = (FormSc1)Application.OpenForms["FormSc1"];
                f1.panel23.Visible = true;
                this.btnRedesignMainBoard.Text = Properties.Resources.youCanDesign;
                btnRedesignMainBoard.Enabled = false;


                f1.isEditing = true;
                // Reveals every Button that sits directly inside a top-level Panel of FormSc1.
                // Buttons nested deeper are not reached.
                foreach (Control ctrl in f1.Controls)
                {
                    if (ctrl is Panel)
                    {
                        foreach (Control ctrl1 in ctrl.Controls)
                        {
                            if (ctrl1 is Button)
                                ctrl1.Visible = true;
                        }
                    }

                }
                // The save and load buttons were just made visible by the loop, so they are hidden
                // again here.
                f1.btnSave1.Visible = false;
                f1.btnSave2.Visible = false;
                f1.btnSave3.Visible = false;

                f1.btnLoad1.Visible = false;
                f1.btnLoad2.Visible = false;
                f1.btnLoad3.Visible = false;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.toDesign);
            }
        }

        private void txtUpper_Leave(object sender, EventArgs e)
        {
            IniFile config = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            // Saved when the box loses focus, not on each keystroke.
            config.IniWriteValue("Labels", "upperhead", txtUpper.Text);
        }

        private void numericUpDown14_ValueChanged(object sender, EventArgs e)
        {
            // windowLoaded keeps the values being set while the form loads from being written
            // straight back. Once set, every change rewrites all four time values together.
            if (windowLoaded == true)
            {
                IniFile settings = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                settings.IniWriteValue("Time", "1halftime", numericUpDown14.Value.ToString());
                settings.IniWriteValue("Time", "2halftime", numericUpDown15.Value.ToString());
                settings.IniWriteValue("Time", "1extra", numericUpDown17.Value.ToString());
                settings.IniWriteValue("Time", "2extra", numericUpDown18.Value.ToString());
            }
        }


        private void btnVideoAdd_Click(object sender, EventArgs e)
        {
            // The chosen path is added to the list in openFileDialog3_FileOk.
            openFileDialog3.ShowDialog();
        }

        private void btnVideoDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItem is null and the removal throws into the
                // empty catch. The preview path box is cleared either way.
                listBox1.Items.Remove(listBox1.SelectedItem.ToString());
            }
            catch { }
            textBox2.Clear();
        }

        private void openFileDialog3_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            listBox1.Items.Add(openFileDialog3.FileName);
        }

        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the selected path into textBox2, which the play buttons read; an empty
                // selection is swallowed.
                textBox2.Text = listBox1.SelectedItem.ToString();
            }
            catch { }
        }

      
        private void btnPlayPreview_Click(object sender, EventArgs e)
        {
           
            // An empty path box shows a prompt; otherwise the file plays muted in the preview
            // player on this form.
            if (textBox2.Text == "")
            {
                MessageBox.Show(Properties.Resources.selectAVideo);
            }
            else

                try
                {

                    axWindowsMediaPlayer1.URL = textBox2.Text;
                    axWindowsMediaPlayer1.settings.mute = true;
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                catch
                {
                }
        }


        private void btnPlayMain_Click(object sender, EventArgs e)
        {
            // Stops the preview first, then loads the same path into FormSc1's player, sets it to
            // loop and makes it visible.
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            if (textBox2.Text == "")
            {
                MessageBox.Show(Properties.Resources.selectAVideo);
            }
            else

                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.axWindowsMediaPlayer1.URL = textBox2.Text;
                    frm1.axWindowsMediaPlayer1.Ctlcontrols.play();
                    frm1.axWindowsMediaPlayer1.settings.setMode("loop", true);
                    frm1.axWindowsMediaPlayer1.Visible = true;
                }
                catch
                {
                }
        }

        private void btnVideoStop_Click(object sender, EventArgs e)
        {
            // Stops the preview and the main player and hides the main player; a closed FormSc1
            // skips only the second part.
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.axWindowsMediaPlayer1.Ctlcontrols.stop();
                frm1.axWindowsMediaPlayer1.Visible = false;
            }
            catch
            {
            }
        }

        //Language Modification
        private void cboxLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            // Maps the selected display name to a culture code, saves it as [Language] lang and
            // applies it to the current thread. Forms that already exist keep their old text,
            // which is why the app exits afterward. An unmatched item writes nothing but still
            // exits.
            IniFile language = new IniFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "English")
            {
                language.IniWriteValue("Language", "lang", "en");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                
            }
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "Türkçe")
            {
                language.IniWriteValue("Language", "lang", "tr");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("tr");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr");
                
            }
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "Español")
            {
                language.IniWriteValue("Language", "lang", "es");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                
            }
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "Italiano")
            {
                language.IniWriteValue("Language", "lang", "it");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("it");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
                
            }
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "Deutsch")
            {
                language.IniWriteValue("Language", "lang", "de");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                
            }
            if (cboxLanguage.GetItemText(this.cboxLanguage.SelectedItem) == "Portuguese")
            {
                language.IniWriteValue("Language", "lang", "pt");
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt");
                
            }
            MessageBox.Show(SolneVan.Properties.Resources.restartApp);
            System.Windows.Forms.Application.Exit();

        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Opens the translation page in the default browser; failure is ignored.
                System.Diagnostics.Process.Start("http://scoreboard-vendor.example/translate.html");
            }
            catch
            {
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Penalty marker handler shared by several buttons. The button's Tag is an id of 2 or
            // 3 characters followed by one flag character, and "+" means a success. For example,
            // "12+" gives id "12" with yesorno true, and "105x" gives id "105" with yesorno false.
            string id="";
            bool yesorno = false;
            Button btn = (Button)sender;

            // Any Tag length other than 3 is treated as a 3-character id, so a Tag shorter than 4
            // characters throws here, outside any try.
            if (btn.Tag.ToString().Length == 3)
            {
                id = btn.Tag.ToString().Substring(0, 2);
                if (btn.Tag.ToString().Substring(2, 1) == "+")
                    yesorno = true;
            }
            else
            {
                id = btn.Tag.ToString().Substring(0, 3);
                if (btn.Tag.ToString().Substring(3, 1) == "+")
                    yesorno = true;
            }
            // Every PictureBox in panel3 whose Tag starts with the same id gets one of the two
            // resource images, chosen by yesorno. A 2-character picture Tag is compared in full;
            // any other is compared on its first 3 characters.
            foreach (Control ctrl in panel3.Controls)
            {
                if (ctrl is PictureBox)
                {
                    PictureBox pc = (PictureBox)ctrl;
                    if (pc.Tag.ToString().Length == 2)
                    {
                        if (pc.Tag.ToString().Substring(0, 2) == id)
                        {
                            if (yesorno)
                                pc.Image = SolneVan.Properties.Resources.iconfinder_Ball_Green_34555;
                            else
                                pc.Image = SolneVan.Properties.Resources.iconfinder_f_cross_256_282471;
                        }
                    }
                    else
                    {
                        if (pc.Tag.ToString().Substring(0, 3) == id)
                        {
                            if (yesorno)
                                pc.Image = SolneVan.Properties.Resources.iconfinder_Ball_Green_34555;
                            else
                                pc.Image = SolneVan.Properties.Resources.iconfinder_f_cross_256_282471;
                        }
                    }
                }
            }
            //Specialized Counter
            try
            {
                // Applies the same id match to FormSc1's grpPenalty, so both forms show the same
                // penalty marks; a closed FormSc1 is skipped.
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                foreach (Control ctrl in frm1.grpPenalty.Controls)
                {
                    if (ctrl is PictureBox)
                    {
                        PictureBox pc = (PictureBox)ctrl;
                        if (pc.Tag.ToString().Length == 2)
                        {
                            if (pc.Tag.ToString().Substring(0, 2) == id)
                            {
                                if (yesorno)
                                    pc.Image = SolneVan.Properties.Resources.iconfinder_Ball_Green_34555;
                                else
                                    pc.Image = SolneVan.Properties.Resources.iconfinder_f_cross_256_282471;
                            }
                        }
                        else
                        {
                            if (pc.Tag.ToString().Substring(0, 3) == id)
                            {
                                if (yesorno)
                                    pc.Image = SolneVan.Properties.Resources.iconfinder_Ball_Green_34555;
                                else
                                    pc.Image = SolneVan.Properties.Resources.iconfinder_f_cross_256_282471;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hides the penalty panel here and the matching group on FormSc1.
            panel3.Visible = false;
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.grpPenalty.Visible = false;
            }
            catch { }
        }
    }
}
