/*
 * Runs the start-up and main-control logic of the scoreboard's operator window and mirrors its
 * state onto a separate display form named "FormSc1" whenever one is open. FormSc3_Load reads
 * settings.ini from the user's Documents folder to set culture, clock mode, pictures, colours,
 * period times and keyboard shortcuts, calls checkRegistration to set the shared registration
 * flag, and finishes with an online version check. The share-and-reset field toplam is filled and
 * then cleared by both checkRegistration and getRegistrationCode. Score, name, clock and font
 * handlers change the operator's own controls first and then push the same values to FormSc1 (and
 * FormSc4 for team names) inside try blocks. The try blocks absorb the NullReferenceException
 * raised when that window is closed.
 */
namespace SolneVan
{
    using Ini;
    using Microsoft.Win32;
    using Multimedia;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Media;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormSc3 : Form
    {
        private void FormSc3_Load(object sender, EventArgs e)
        {
            // A one-second periodic multimedia timer; SynchronizingObject = this makes its Tick
            // run on this form's UI thread, so mmTimer_Tick can touch controls directly.
            mmTimer = new Multimedia.Timer(components);
            mmTimer.Mode = TimerMode.Periodic;
            mmTimer.Period = 1000;
            mmTimer.Resolution = 0;
            mmTimer.SynchronizingObject = this;
            mmTimer.Tick += new EventHandler(mmTimer_Tick);
            // Every settings read and write in this window uses this same path under the Documents
            // (Personal) folder, so the load and save handlers agree on one file.
            IniFile iniFile = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            // An empty "usesettings" value marks a first run, when there is no file or no such
            // entry yet; the folder is created before the first write so the file has somewhere to
            // go.
            if (iniFile.IniReadValue("Entrance", "usesettings") == "")
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard");
                // The reader is rebuilt on the same path after the folder exists; the two writes
                // then seed the file so the next launch skips this block.
                iniFile = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                // Storing the designer's heading text means the read of "upperhead" further down
                // returns that text instead of blanking the box on a first run.
                iniFile.IniWriteValue("Entrance", "usesettings", "true");
                iniFile.IniWriteValue("Labels", "upperhead", txtUpper.Text);
            }
            // Each language test is a separate if that accepts an old three-letter code or a
            // two-letter culture name (only "pt" has one form); an unknown or empty value leaves
            // the thread culture unchanged.
            if (iniFile.IniReadValue("Language", "lang") == "TR" || iniFile.IniReadValue("Language", "lang") == "tr")
            {
                // Both the formatting culture and the UI culture are set, and this happens before
                // any Properties.Resources string is read below, so resource captions such as
                // btnStart come out in the chosen language.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr");
            }
            if (iniFile.IniReadValue("Language", "lang") == "ENG" || iniFile.IniReadValue("Language", "lang") == "en")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            if (iniFile.IniReadValue("Language", "lang") == "ITA" || iniFile.IniReadValue("Language", "lang") == "it")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it");
            }
            if (iniFile.IniReadValue("Language", "lang") == "ESP" || iniFile.IniReadValue("Language", "lang") == "es")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
            }
            if (iniFile.IniReadValue("Language", "lang") == "GER" || iniFile.IniReadValue("Language", "lang") == "de")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
            }
            if (iniFile.IniReadValue("Language", "lang") == "pt")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt");
            }
            GetNames();
            // Must run before the registration test below, because that test reads the
            // registration field this call sets.
            checkRegistration();

            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            // Admin rights are needed for the netsh commands below; a non-admin launch leaves the
            // "web" flag at "1" so they are tried again on a later admin launch.
            bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            if (isAdmin)
            {
                if (iniFile.IniReadValue("Dynamics", "web") == "1")
                {
                    // The flag is cleared before the commands start, so the setup runs only once
                    // even if a command then fails.
                    iniFile.IniWriteValue("Dynamics", "web", "");
                    Process process = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.FileName = "cmd.exe";
                    // Reserves the HTTP prefix in Prefix for all users so a listener can bind it
                    // without admin rights; Process.Start returns at once and the result is not
                    // checked.
                    startInfo.Arguments = "/C netsh http add urlacl " + Prefix + " user=Everyone listen=yes";
                    process.StartInfo = startInfo;
                    process.Start();
                    Process process2 = new Process();
                    ProcessStartInfo startInfo2 = new ProcessStartInfo();
                    startInfo2.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo2.FileName = "cmd.exe";
                    // Opens inbound TCP port 3070 in the Windows firewall under a fixed rule name;
                    // as above, the command runs hidden and is not awaited.
                    startInfo2.Arguments = "/C netsh advfirewall firewall add rule name = \"Scoreboard Remote Control\" protocol = TCP dir =in localport = 3070 action = allow";
                    process2.StartInfo = startInfo2;
                    process2.Start();
                }
            }

            // registration was set by checkRegistration; an unregistered copy goes down the
            // launch-counting branch.
            if (registration)
            {
                tabRegister.Text = "Registered";
            }
            else
            {
                if (isAdmin)
                {
                    // panel20 is hidden only for an unregistered admin launch; registered or
                    // non-admin launches leave it as the designer set it.
                    panel20.Visible = false;
                }
                try
                {
                    // Counts unregistered launches in "r": a stored "4" becomes 5, which is
                    // written back and shows pnlBlock with timerControlBlock started; "3" becomes
                    // 4 and nothing is blocked.
                    int num2 = Convert.ToInt32(iniFile.IniReadValue("Dynamics", "r"));
                    num2++;
                    iniFile.IniWriteValue("Dynamics", "r", num2.ToString());
                    if (num2 >= 5)
                    {
                        pnlBlock.Visible = true;
                        timerControlBlock.Start();
                    }
                }
                catch
                {
                    // An empty or non-numeric "r", as on a first run, makes Convert.ToInt32 throw,
                    // and the count restarts at 1 with no block.
                    iniFile.IniWriteValue("Dynamics", "r", "1");
                }
            }
            // Application.ProductVersion comes from the assembly's version attributes, so the
            // label follows the build's version.
            label79.Text = "ver." + Application.ProductVersion.ToString();


            // "0", "1" and "2" choose timer, system clock or no clock; any other value leaves the
            // designer's default radio button checked.
            if (iniFile.IniReadValue("ClockView", "show") == "0")
            {
                radioShowTimer.Checked = true;
            }
            if (iniFile.IniReadValue("ClockView", "show") == "1")
            {
                radioSystemClock.Checked = true;
            }
            if (iniFile.IniReadValue("ClockView", "show") == "2")
            {
                radioDisableClock.Checked = true;
            }
            // Only "down" is acted on; any other value keeps the designer's counting mode, which
            // matters for the countdown block below.
            if (iniFile.IniReadValue("Count", "count") == "down")
            {
                radioCountDown.Checked = true;
            }
            // The window opens on the help tab rather than the control tab; button1_Click moves to
            // tabControl when the display goes full screen.
            tabControl1.SelectedTab = tabHelp;
            //APPLAYING SETTINGS TO FIRST SETUP SCREEN
            txtUpper.Text = iniFile.IniReadValue("Labels", "upperhead").ToString();
            try
            {
                // Image.FromFile throws on an empty path, a missing file or an unreadable image;
                // each picture has its own try so one failure leaves only that box unset.
                pictureBox14.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Home").ToString());
                // The same Image object backs both boxes, so the setup preview and the control tab
                // show the one home logo.
                pictureBox8.Image = pictureBox14.Image;
            }
            catch
            {
            }
            try
            {
                // Same pattern for the away logo, mirrored into pictureBox10.
                pictureBox15.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Away").ToString());
                pictureBox10.Image = pictureBox15.Image;
            }
            catch
            {
            }
            try
            {
                // The tournament logo has only one box in this window; button1_Click later copies
                // it to the display's pictureBox4.
                pictureBox6.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Logo").ToString());
            }
            catch
            {
            }
            try
            {
                // The background image is held here and handed to the display's pictureBackground
                // when it goes full screen.
                pictureBox32.Image = Image.FromFile(iniFile.IniReadValue("Pictures", "Background").ToString());
            }
            catch
            {
            }
            // Colours are stored as ARGB integers, for example -65536 is opaque red (0xFFFF0000).
            // Each team has its own try, so a missing home colour does not skip the away colour.
            try
            {
                txtHome.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Home Color")));
                panel14.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Home Color")));
            }
            catch
            {
            }
            try
            {
                txtAway.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Away Color")));
                panel15.BackColor = Color.FromArgb(Convert.ToInt32(iniFile.IniReadValue("Pictures", "Away Color")));
            }
            catch
            {
            }
            try
            {
                // Each period length has its own try; an empty entry makes Convert.ToDecimal
                // throw, and a value outside the control's Minimum or Maximum makes the Value
                // setter throw, both leaving the default.
                numericUpDown14.Value = Convert.ToDecimal(iniFile.IniReadValue("Time", "1halftime"));
            }
            catch
            {
            }
            try
            {
                numericUpDown15.Value = Convert.ToDecimal(iniFile.IniReadValue("Time", "2halftime"));
            }
            catch
            {
            }
            try
            {
                numericUpDown17.Value = Convert.ToDecimal(iniFile.IniReadValue("Time", "1extra"));
            }
            catch
            {
            }
            try
            {
                numericUpDown18.Value = Convert.ToDecimal(iniFile.IniReadValue("Time", "2extra"));
            }
            catch
            {
            }
            // Checked after the "count" read above, so a countdown set-up in settings also sets
            // the starting clock text.
            if (radioCountDown.Checked)
            {
                try
                {
                    numCountDown.Value = Convert.ToDecimal(iniFile.IniReadValue("Count", "countdown"));
                    string strCountDown = "";
                    // Pads to two digits: a stored 5 gives "05:00" and 12 gives "12:00", the
                    // five-character MM:SS form that timer1_Tick slices by position.
                    if (numCountDown.Value.ToString().Length == 1) strCountDown = "0" + numCountDown.Value.ToString();
                    else strCountDown = numCountDown.Value.ToString();
                    label1.Text = strCountDown + ":00";
                    // timeExt and label1 start equal, and the extra-time label76 is hidden since
                    // countdown mode does not show it.
                    timeExt = label1.Text;
                    label76.Visible = false;
                }
                catch { }
            }

            // Compares the stored "version" with the running build; a mismatch, including an empty
            // value on a first run, shows the new-version panel.
            if (iniFile.IniReadValue("Sets", "version").ToString() != Application.ProductVersion.ToString())
            {
                pnlNewVersionAd.Visible = true;
            }

            // A space shortcut is stored as the word "space" and turned back into " " here, the
            // reverse of what button2_Click writes; label65 is shown in that case.
            if (iniFile.IniReadValue("Shortcuts", "periodstart") == "space")
            {
                textBox30.Text = " ";
                label65.Visible = true;
            }
            else if (iniFile.IniReadValue("Shortcuts", "periodstart") != "")
            {
                // Any other non-empty text is taken as the key name; an empty entry leaves the
                // designer's shortcut in the box.
                textBox30.Text = iniFile.IniReadValue("Shortcuts", "periodstart");
            }

            if (iniFile.IniReadValue("Shortcuts", "periodpause") == "space")
            {
                textBox31.Text = " ";
                label66.Visible = true;
            }
            else if (iniFile.IniReadValue("Shortcuts", "periodpause") != "")
            {
                textBox31.Text = iniFile.IniReadValue("Shortcuts", "periodpause");
            }

            if (iniFile.IniReadValue("Shortcuts", "home") == "space")
            {
                textBox32.Text = " ";
                label67.Visible = true;
            }
            else if (iniFile.IniReadValue("Shortcuts", "home") != "")
            {
                textBox32.Text = iniFile.IniReadValue("Shortcuts", "home");
            }

            if (iniFile.IniReadValue("Shortcuts", "away") == "space")
            {
                textBox34.Text = " ";
                label73.Visible = true;
            }
            else if (iniFile.IniReadValue("Shortcuts", "away") != "")
            {
                textBox34.Text = iniFile.IniReadValue("Shortcuts", "away");
            }
            // "1", "2" and "3" pick their radio buttons; any other value, including empty, falls
            // to radioButton23.
            if (iniFile.IniReadValue("Font", "fonttype").ToString() == "1") radioButton8.Checked = true;
            else if (iniFile.IniReadValue("Font", "fonttype").ToString() == "2") radioButton9.Checked = true;
            else if (iniFile.IniReadValue("Font", "fonttype").ToString() == "3") radioButton22.Checked = true;
            else radioButton23.Checked = true;
            // fontIndex is set here rather than left to the CheckedChanged handlers, so it matches
            // the checked button whatever events fired above. Mapping: 1→5, 2→2, 3→0, default 3.
            fontIndex = 3;
            if (radioButton8.Checked)
            {
                fontIndex = 5;
            }
            else if (radioButton9.Checked)
            {
                fontIndex = 2;
            }
            else if (radioButton22.Checked)
            {
                fontIndex = 0;
            }
            // Custom titles replace the designer text only when non-empty, so a blank entry never
            // wipes the default wording.
            if (iniFile.IniReadValue("Titles", "HalfTime").ToString() != "") txtHalfTime.Text = iniFile.IniReadValue("Titles", "HalfTime").ToString();
            if (iniFile.IniReadValue("Titles", "ExtraTimeAp").ToString() != "") txtExtraTimeAp.Text = iniFile.IniReadValue("Titles", "ExtraTimeAp").ToString();
            // aradeger holds the clock text as it stands after the countdown set-up above.
            aradeger = label1.Text;
            // Each caption shows its shortcut in brackets, for example "+1  (H)"; button2_Click
            // rebuilds these same four captions after a change.
            btnStart.Text = Properties.Resources.btnStart + " (" + textBox30.Text + ")";
            btnPause.Text = Properties.Resources.btnPause + " (" + textBox31.Text + ")";
            button20.Text = "+1  (" + textBox32.Text + ")";
            button21.Text = "+1  (" + textBox34.Text + ")";

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // XmlDocument.Load fetches the URL synchronously, so the window waits for the
                // request before load finishes.
                xmlDoc.Load("http://updates.example/versionsoccer.xml");
                XmlNodeList xnList = xmlDoc.GetElementsByTagName("version");
                XmlNodeList xnListmess = xmlDoc.GetElementsByTagName("message");
                // Only the first "version" element is compared with ProductVersion; if there is
                // none, xnList[0] is null and the NullReferenceException goes to the catch like a
                // network failure.
                if (Application.ProductVersion.ToString() == xnList[0].InnerText)
                {
                    lblAppUpToDate.Visible = true;
                }
                else
                {
                    // The label is moved 150 pixels left to fit the longer message, and the update
                    // button is shown.
                    lblAppUpToDate.Visible = true;
                    lblAppUpToDate.Text = Properties.Resources.Newversion;
                    lblAppUpToDate.Left = lblAppUpToDate.Left - 150;
                    lblAppUpToDate.ForeColor = Color.Maroon;
                    btnUpdate.Visible = true;
                }
            }
            catch
            {
                // Any failure, such as no connection or a malformed document, ends here;
                // timerLabelUpdate is started and the label shifts left by the same 150 pixels.
                lblAppUpToDate.Visible = true;
                lblAppUpToDate.Left = lblAppUpToDate.Left - 150;
                lblAppUpToDate.ForeColor = Color.Maroon;
                lblAppUpToDate.Text = "App will check update when internet connection is available.";
                timerLabelUpdate.Start();
            }
            // Set only after every step above, including the network check, so code that tests
            // windowLoaded can tell load has finished.
            windowLoaded = true;
        }
        /// <summary>
        /// Sets registration to true only when the key stored under the Soccer registry key matches
        /// a number built from the Windows ProductId; any failure leaves registration as it was.
        /// </summary>
        private void checkRegistration()
        {
            try
            {
                RegistryKey localKey = null;
                // An explicit 64-bit view on a 64-bit OS reads the real LocalMachine hive even
                // from a 32-bit process, which would otherwise be redirected to the WOW6432Node
                // copy.
                if (Environment.Is64BitOperatingSystem)
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey regKey = localKey.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion");
                // Throws if the key or value is missing; the catch then leaves registration
                // unchanged.
                string productId = regKey.GetValue("ProductId").ToString();

                // Appends each digit of the ProductId to the toplam field and skips letters and
                // dashes; toplam must be empty on entry, which the reset at the end of each method
                // ensures.
                for (int x = 0; x < productId.Length; x++)
                {
                    if (char.IsNumber(productId[x]))
                    {
                        toplam += productId[x];
                    }
                }
                // Drops leading zeros: "00330045" becomes "330045"; an all-zero string is left
                // unchanged.
                for (int i = 0; i < toplam.Length; i++)
                {
                    if (toplam.Substring(i, 1) != "0")
                    {
                        toplam = toplam.Substring(i, (toplam.Length - i));
                        break;
                    }
                }
                // Keeps the first six digits, so "3300450000" gives "330045" and a userkey of
                // 330045; fewer than six digits makes Substring throw into the catch.
                toplam = toplam.Substring(0, 6);
                int userkey = Convert.ToInt32(toplam);
                //REGISTRY CONTROL OF OTHER KEY
                RegistryKey localKey2 = null;
                if (Environment.Is64BitOperatingSystem)
                    localKey2 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    localKey2 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey regKey2 = localKey2.OpenSubKey("SOFTWARE\\\\Evvidex\\\\Soccer");
                string enteredkey = regKey2.GetValue("Key").ToString();
                // The first four characters of the stored key are skipped as a prefix and only the
                // rest is parsed; a key of four or fewer characters throws into the catch.
                int lenn = enteredkey.Length - 4;
                enteredkey = enteredkey.Substring(4, lenn);
                int enteredCode = Convert.ToInt32(enteredkey);
                // Integer arithmetic: a stored tail of 255464 gives (255464 - 3866) / 2 = 125799,
                // minus 3866 = 121933, and that number must equal userkey; division truncates odd
                // differences.
                enteredCode = ((enteredCode - 3866) / 2) - 3866;
                if (userkey == enteredCode)
                {
                    registration = true;
                }
            }
            catch
            { }
            // Outside the try so toplam is emptied on success and failure alike; a leftover value
            // would be prefixed to the digits on the next call.
            toplam = "";
        }
        /// <summary>
        /// Builds the code shown in textBox36 from the same six-digit ProductId number that
        /// checkRegistration derives, then clears toplam.
        /// </summary>
        private void getRegistrationCode()
        {
            try
            {
                RegistryKey localKey = null;
                if (Environment.Is64BitOperatingSystem) localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey regKey = localKey.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion");
                // A missing registry key or value throws here, and the catch shows the Code-102
                // message advising a run as administrator.
                string productId = regKey.GetValue("ProductId").ToString();

                for (int x = 0; x < productId.Length; x++)
                {
                    if (char.IsNumber(productId[x]))
                    {
                        toplam += productId[x];
                    }
                }

                for (int i = 0; i < toplam.Length; i++)
                {
                    if (toplam.Substring(i, 1) != "0")
                    {
                        toplam = toplam.Substring(i, (toplam.Length - i));
                        break;
                    }
                }
                // Same reduction as checkRegistration: digits only, leading zeros removed, first
                // six kept; fewer than six digits also reaches the Code-102 message.
                toplam = toplam.Substring(0, 6);
                deger = Convert.ToInt32(toplam);
                // For a number of 123456: (123456 + 9941) * 3 + 9941 = 410132, so textBox36 shows
                // "SC26410132".
                deger = (deger + 9941) * 3 + 9941;
                // toplam is reused to hold the finished code here, and is cleared at the end so a
                // later call starts from an empty string.
                toplam = "SC26" + deger.ToString();
                textBox36.Text = toplam;
            }
            catch
            {
                MessageBox.Show("Code-102: An error occured while accessing WinRegistry.\nCheck administrative privileges =>\n(for the first time, close app, right click exe file\nand select Run as administrator; then, enter code again)");
            }
            // Runs after the success path and the error path, like the reset in checkRegistration.
            toplam = "";
        }
        /// <summary>
        /// level is a three-state switch: 0 means no display window yet, 1 means it is windowed at
        /// 300x300, and 2 means it is full screen. States 1 and 2 need the display form to still be
        /// open under the name "FormSc1"; once it is closed, the next press opens a new one.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Closing the display window removes it from OpenForms, so level goes back to 0 and
            // this press opens a new one.
            if (Application.OpenForms["FormSc1"] == null) level = 0;
            if (level == 0)
            {
                // The new display starts as a fixed 300x300 dialog without minimize or maximize
                // buttons.
                FormSc1 FormSc1_page = new FormSc1();
                FormSc1_page.Width = 300;
                FormSc1_page.Height = 300;
                FormSc1_page.FormBorderStyle = FormBorderStyle.FixedDialog;
                FormSc1_page.MaximizeBox = false;
                FormSc1_page.MinimizeBox=false;
                FormSc1_page.Show();
                level = 1;
            }
            else if (level == 1)
            {
                // The cast assumes the form is still open, which the check at the top of this
                // method has just confirmed.
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.FormBorderStyle = FormBorderStyle.None;
                FormSc1_page.WindowState = FormWindowState.Maximized;
                // Full screen copies the whole current state across at once: heading, clock,
                // logos, background, both team names, both scores, label55 text and the half-time
                // title.
                FormSc1_page.upperhead.Text = txtUpper.Text;
                FormSc1_page.label1.Text = label1.Text;
                FormSc1_page.grpHelp.Visible = false;
                FormSc1_page.pictureBox39.Image = pictureBox14.Image;
                FormSc1_page.pictureBox40.Image = pictureBox15.Image;
                FormSc1_page.pictureBox4.Image = pictureBox6.Image;
                FormSc1_page.pictureBackground.Image = pictureBox32.Image;
                FormSc1_page.label91.Text = txtHome.Text;
                FormSc1_page.label5.Text = txtHome.Text;
                FormSc1_page.label93.Text = txtAway.Text;
                FormSc1_page.label6.Text = txtAway.Text;
                FormSc1_page.label1.Text = label1.Text;
                FormSc1_page.label2.Text = label32.Text;
                FormSc1_page.label3.Text = label35.Text;
                FormSc1_page.label55.Text = textBox68.Text;
                FormSc1_page.label4.Text = txtHalfTime.Text;
                FormSc1_page.upperhead.Text = txtUpper.Text;
                level = 2;
                // btnNext's caption flips between the minimize and full-screen resource strings to
                // show what the next press does.
                btnNext.Text = Properties.Resources.StrMinimize;
                tabControl1.SelectedTab = tabControl;
            }
            else if (level == 2)
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                // Returning to windowed restores the border and the 300x300 size but leaves the
                // copied texts and images in place.
                FormSc1_page.FormBorderStyle = FormBorderStyle.FixedDialog;
                FormSc1_page.WindowState = FormWindowState.Normal;
                FormSc1_page.Width = 300;
                FormSc1_page.Height = 300;
                
                level = 1;
                btnNext.Text = Properties.Resources.FullScreen;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Captions are rebuilt from the shortcut boxes so they match what is saved below.
            btnStart.Text = Properties.Resources.btnStart + " (" + textBox30.Text + ")";
            btnPause.Text = Properties.Resources.btnPause + " (" + textBox31.Text + ")";
            button20.Text = "+1  (" + textBox32.Text + ")";
            button21.Text = "+1  (" + textBox34.Text + ")";
            IniFile iniFile = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            // A lone space cannot be told from an empty value once read back, so it is saved as
            // the word "space", which FormSc3_Load turns back into " ".
            if (textBox30.Text == " ")
            {
                iniFile.IniWriteValue("Shortcuts", "periodstart", "space");
            }
            else
            {
                iniFile.IniWriteValue("Shortcuts", "periodstart", textBox30.Text);
            }
            if (textBox31.Text == " ")
            {
                iniFile.IniWriteValue("Shortcuts", "periodpause", "space");
            }
            else
            {
                iniFile.IniWriteValue("Shortcuts", "periodpause", textBox31.Text);
            }
            if (textBox32.Text == " ")
            {
                iniFile.IniWriteValue("Shortcuts", "home", "space");
            }
            else
            {
                iniFile.IniWriteValue("Shortcuts", "home", textBox32.Text);
            }
            if (textBox34.Text == " ")
            {
                iniFile.IniWriteValue("Shortcuts", "away", "space");
            }
            else
            {
                iniFile.IniWriteValue("Shortcuts", "away", textBox34.Text);
            }
            // Saving writes only the four shortcuts; every other setting in the file keeps its
            // value.
            MessageBox.Show(Properties.Resources.Saved);
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                // Sends the upper heading to the display as it is typed; with no display open the
                // cast gives null, the member access throws, and the catch ignores it.
                FormSc1_page.upperhead.Text = txtUpper.Text;
                // Every branch sets MiddleCenter, so chkSlide and the 27-character length give the
                // same alignment.
                if (chkSlide.Checked)
                {
                    if (txtUpper.Text.Length < 27)
                    {
                        FormSc1_page.upperhead.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        FormSc1_page.upperhead.TextAlign = ContentAlignment.MiddleCenter;
                    }
                }
                else
                {
                    FormSc1_page.upperhead.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
            catch { }
        }

        /// <summary>
        /// Counts label1 down by one second per tick in MM:SS text form, and only while period is
        /// true.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (period)
            {
                try
                {
                    FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                    // At "00:01" the buzzer sounds and timer1 stops, but this same tick still goes
                    // on to set the text to "00:00".
                    if (label1.Text == "00:01")
                    {
                        SoundPlayer soundPlayer = new SoundPlayer(Properties.Resources.buzz);
                        soundPlayer.Play();
                        timer1.Stop();
                    }
                    // Whole minute: "10:00" becomes "09:59", "05:00" becomes "04:59" (the leading
                    // "0" is added back) and "20:00" becomes "19:59".
                    if (label1.Text.Substring(3, 2).ToString() == "00")
                    {
                        if (label1.Text.Substring(0, 2).ToString() == "10")
                        {
                            label1.Text = "09:59";
                        }
                        else
                        {
                            if (label1.Text.Substring(0, 1).ToString() == "0")
                            {
                                label1.Text = "0" + (Convert.ToInt32(label1.Text.Substring(0, 2)) - 1).ToString() + ":59";
                            }
                            else
                            {
                                label1.Text = (Convert.ToInt32(label1.Text.Substring(0, 2)) - 1).ToString() + ":59";
                            }
                        }
                    }
                    else
                    {
                        // Seconds drop by one: "03:10" becomes "03:09", "03:07" becomes "03:06"
                        // with the zero added back, and "03:25" becomes "03:24".
                        if (label1.Text.Substring(3, 2).ToString() == "10")
                        {
                            label1.Text = label1.Text.Substring(0, 2) + ":09";
                        }
                        else
                        {
                            if (label1.Text.Substring(3, 1).ToString() == "0")
                            {
                                label1.Text = label1.Text.Substring(0, 2) + ":0" + (Convert.ToInt32(label1.Text.Substring(3, 2)) - 1).ToString();
                            }
                            else
                            {
                                label1.Text = label1.Text.Substring(0, 2) + ":" + (Convert.ToInt32(label1.Text.Substring(3, 2)) - 1).ToString();
                            }
                        }
                    }
                    
                }
                catch
                {
                }
            }
        }

        private void startMainTimer()
        {
            // period must be true before mmTimer starts; button5_Click sets it false on reset.
            period = true;
            mmTimer.Start();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            startMainTimer();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            pauseMainTimer();
        }

        private void pauseMainTimer()
        {
            // Only stops mmTimer; period stays true, so a later start resumes from the current
            // clock text.
            mmTimer.Stop();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Resetting asks for confirmation; only Yes clears anything.
            DialogResult didPeriodStop = MessageBox.Show(Properties.Resources.M_PeriodReset, Properties.Resources.grpTimeCorrection, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (didPeriodStop == DialogResult.Yes)
            {
                // The period flag goes false and mmTimer stops before the texts are reset.
                period = false;
                mmTimer.Stop();
                // The clock and the extra-time label are reset, and timeExt is kept equal to the
                // clock text.
                label1.Text = "00:00";
                label76.Text = "+00:00";
                timeExt = label1.Text;
                if (radioCountDown.Checked)
                {
                    try
                    {
                        string strCountDown = "";
                        // Same two-digit padding as at load: a countdown of 7 restarts the clock
                        // at "07:00".
                        if (numCountDown.Value.ToString().Length == 1) strCountDown = "0" + numCountDown.Value.ToString();
                        else strCountDown = numCountDown.Value.ToString();
                        label1.Text = strCountDown + ":00";
                        timeExt = label1.Text;
                        label76.Visible = false;
                    }
                    catch { }
                }
            }
        }

        private void FormSc3_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Compares the Keys name of the pressed key, such as "H" or "F1", with the stored shortcut
        /// text; the space bar matches a shortcut stored as " ". This is skipped while isWritingTitle
        /// is set, so typing a title does not score.
        /// </summary>
        private void FormSc3_KeyDown(object sender, KeyEventArgs e)
        {
            if (!isWritingTitle)
            {
                // Home and away are tested separately, so if both shortcuts are the same key one
                // press scores for both teams.
                if (e.KeyCode.ToString() == textBox32.Text || (e.KeyCode == Keys.Space && textBox32.Text == " "))
                {
                    // Convert.ToInt32 is outside the try, so non-numeric score text throws in this
                    // handler; only the update of the display is guarded.
                    label32.Text = (Convert.ToInt32(label32.Text) + 1).ToString();
                    try
                    {
                        FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                        FormSc1_page.label2.Text = label32.Text;
                    }
                    catch { }
                }
                if (e.KeyCode.ToString() == textBox34.Text || (e.KeyCode == Keys.Space && textBox34.Text == " "))
                {
                    label35.Text = (Convert.ToInt32(label35.Text) + 1).ToString();
                    try
                    {
                        FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                        FormSc1_page.label3.Text = label35.Text;
                    }
                    catch { }
                }
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
        }

        private void textBox3_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void button7_Click(object sender, EventArgs e)
        {
        }

        private void button8_Click(object sender, EventArgs e)
        {
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
        }

        private void label3_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox15_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void textBox15_TextChanged(object sender, EventArgs e)
        {
        }

        private void label26_TextChanged(object sender, EventArgs e)
        {
        }

        private void button10_Click(object sender, EventArgs e)
        {
        }

        private void button9_Click(object sender, EventArgs e)
        {
        }

        private void button11_Click(object sender, EventArgs e)
        {
        }

        private void button12_Click(object sender, EventArgs e)
        {
        }

        private void button13_Click(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // The sender cast lets one handler serve several radio buttons; CheckedChanged also
            // fires on the button being unchecked, so only the newly checked one sends its text to
            // the display's label55.
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Checked)
            {
                try
                {
                    FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                    FormSc1_page.label55.Text = radioButton.Text;
                }
                catch { }
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
        }

        private void button17_Click(object sender, EventArgs e)
        {
        }

        private void button15_Click(object sender, EventArgs e)
        {
        }

        private void button16_Click(object sender, EventArgs e)
        {
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Adds three to the home score and shows it on the display if one is open; button19
            // does the same with two.
            label32.Text = (Convert.ToInt32(label32.Text) + 3).ToString();
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label2.Text = label32.Text;
            }
            catch { }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            label32.Text = (Convert.ToInt32(label32.Text) + 2).ToString();
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label2.Text = label32.Text;
            }
            catch { }
        }

        private void homeScore1()
        {
            // Changes only label32 here; unlike button18_Click it does not write to the display
            // form itself.
            label32.Text = (Convert.ToInt32(label32.Text) + 1).ToString();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            homeScore1();
        }

        private void homeScoreCorrection()
        {
            // Never lowers the score below zero: at "0" nothing changes.
            if (Convert.ToInt32(label32.Text) > 0)
            {
                label32.Text = (Convert.ToInt32(label32.Text) - 1).ToString();
            }
        }
        private void button24_Click(object sender, EventArgs e)
        {
            homeScoreCorrection();
        }

        private void button23_Click(object sender, EventArgs e)
        {
            // Away-side counterparts of button18 and button19: plus three here, plus two in
            // button22, each mirrored to the display's label3.
            label35.Text = (Convert.ToInt32(label35.Text) + 3).ToString();
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label3.Text = label35.Text;
            }
            catch { }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            label35.Text = (Convert.ToInt32(label35.Text) + 2).ToString();
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label3.Text = label35.Text;
            }
            catch { }
        }

        private void awayScore1()
        {
            // Changes only label35, like homeScore1 does for the home side.
            label35.Text = (Convert.ToInt32(label35.Text) + 1).ToString();
        }
        private void button21_Click(object sender, EventArgs e)
        {
            awayScore1();
        }

        private void awayScoreCorrection()
        {
            // Same zero floor as homeScoreCorrection, for the away score.
            if (Convert.ToInt32(label35.Text) > 0)
            {
                label35.Text = (Convert.ToInt32(label35.Text) - 1).ToString();
            }
        }
        private void button25_Click(object sender, EventArgs e)
        {
            awayScoreCorrection();
        }

        private void textBox27_TextChanged(object sender, EventArgs e)
        {
            // A new home name goes to the penalty label, both name labels on FormSc1 and lblHome
            // on FormSc4; each window has its own try so a closed FormSc1 does not stop the
            // FormSc4 update.
            lblPenaltyHome.Text = txtHome.Text;
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label91.Text = txtHome.Text;
                FormSc1_page.label5.Text = txtHome.Text;
            }
            catch { }
            try
            {
                FormSc4 FormSc4_page = (FormSc4)Application.OpenForms["FormSc4"];
                FormSc4_page.lblHome.Text = txtHome.Text;
            }
            catch { }
        }

        private void textBox28_TextChanged(object sender, EventArgs e)
        {
            // Away-side counterpart: penalty label, FormSc1's label93 and label6, and FormSc4's
            // lblAway.
            lblPenaltyAway.Text = txtAway.Text;

            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label93.Text = txtAway.Text;
                FormSc1_page.label6.Text = txtAway.Text;
            }
            catch { }
            try
            {
                FormSc4 FormSc4_page = (FormSc4)Application.OpenForms["FormSc4"];
                FormSc4_page.lblAway.Text = txtAway.Text;
            }
            catch { }
        }

        private void button26_Click(object sender, EventArgs e)
        {
        }
        
        private void button27_Click(object sender, EventArgs e)
        {
            // Stops timer3 and sends the current clock text to the display so it shows the same
            // time as this window.
            timer3.Stop();
            try
            {
                FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                FormSc1_page.label1.Text = label1.Text;
            }
            catch { }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        private void button28_Click(object sender, EventArgs e)
        {
        }

        private void button29_Click(object sender, EventArgs e)
        {
        }

        private void button30_Click(object sender, EventArgs e)
        {
        }
        
        private void label49_TextChanged(object sender, EventArgs e)
        {
        }

        private void button31_Click(object sender, EventArgs e)
        {
        }

        private void button32_Click(object sender, EventArgs e)
        {
        }

        private void button33_Click(object sender, EventArgs e)
        {
        }

        private void textBox15_MouseClick_1(object sender, MouseEventArgs e)
        {
        }

        private void textBox15_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void button36_Click(object sender, EventArgs e)
        {
        }

        private void label60_TextChanged(object sender, EventArgs e)
        {
        }

        private void button37_Click(object sender, EventArgs e)
        {
        }

        private void button35_Click(object sender, EventArgs e)
        {
        }

        private void button34_Click(object sender, EventArgs e)
        {
        }

        private void button10_Click_1(object sender, EventArgs e)
        {
        }

        private void button9_Click_1(object sender, EventArgs e)
        {
        }

        private void label16_TextChanged(object sender, EventArgs e)
        {
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes fonttype "1", the value the load code maps back to radioButton8 and fontIndex 5,
        /// then tells an open display to apply it.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked; only the checked state
            // writes the setting.
            if (radioButton8.Checked)
            {
                fontIndex = 5;
                IniFile iniFile = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                iniFile.IniWriteValue("Font", "fonttype", "1");
                try
                {
                    FormSc1 FormSc1_page = (FormSc1)Application.OpenForms["FormSc1"];
                    // The display's own fontIndex is set before fontselect runs, so it applies
                    // font 5; with no display open the NullReferenceException is caught and only
                    // the saved setting changes.
                    FormSc1_page.fontIndex = 5;
                    FormSc1_page.fontselect();
                }
                catch { }
            }
        }
    }
}
