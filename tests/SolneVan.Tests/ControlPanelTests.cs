/*
 * Exercises FormSc3 as an operator would, through its controls. Private members are reached by
 * name with Get, Click, Call and Raise, and keys are sent with Key. Modal prompts are answered
 * with Answer or Choose, and their results are compared with the expected message texts. Values
 * persist in the settings ini read back with SettingsIni. Disposing the form and calling
 * Start(keep: true) checks what survives a restart, while a plain Start begins without saved
 * settings. Pump lets the real clock timer run for the given milliseconds. The display form
 * FormSc1 exists only after btnNext.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The control panel's own jobs, driven through its controls as an operator does.</summary>
    public class ControlPanelTests
    {
        [Fact]
        public void FirstStartCreatesTheSettingsAndLaterStartsRestoreThem()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // The first start has already written usesettings as true.
                Assert.Equal("true", SettingsIni().IniReadValue("Entrance", "usesettings"));
                TextBox title = Get<TextBox>(f, "txtUpper");
                title.Text = "Cup Final";
                // The title is stored when its box is left, so OnLeave is raised after setting the
                // text.
                Raise(title, "OnLeave");
                // The colour dialog is preset to red and both team colour buttons are answered
                // with Cancel. After the restart the away box is still expected to be red.
                Get<ColorDialog>(f, "colorDialog1").Color = Color.Red;
                Answer(DialogResult.Cancel, () => Click(f, "btnColorSelectHome"));
                Answer(DialogResult.Cancel, () => Click(f, "btnColorSelectAway"));
                Get<NumericUpDown>(f, "numericUpDown15").Value = 80;
                Get<NumericUpDown>(f, "numCountDown").Value = 20;
                Get<RadioButton>(f, "radioCountDown").Checked = true;
                Get<RadioButton>(f, "radioSystemClock").Checked = true;
                // The home shortcut and the half-time title are stored through their own save
                // buttons, each confirmation answered with OK.
                Get<TextBox>(f, "textBox32").Text = "H";
                Answer(DialogResult.OK, () => Click(f, "btnSaveShortcuts"));
                Get<RadioButton>(f, "radioButton9").Checked = true;
                Get<TextBox>(f, "txtHalfTime").Text = "HALF";
                Answer(DialogResult.OK, () => Click(f, "btnSaveTitles"));
                f.Dispose();

                // The restart runs on the same settings and every value set above must come back.
                // The clock shows the 20 count-down minutes as 20:00, and the +1 home button's
                // caption carries the H shortcut.
                f = Start(keep: true);
                Assert.Equal("Cup Final", Get<TextBox>(f, "txtUpper").Text);
                Assert.Equal(Color.Red.ToArgb(), f.txtAway.BackColor.ToArgb());
                Assert.Equal(80, Get<NumericUpDown>(f, "numericUpDown15").Value);
                Assert.True(Get<RadioButton>(f, "radioCountDown").Checked);
                Assert.Equal("20:00", Get<Label>(f, "label1").Text);
                Assert.True(Get<RadioButton>(f, "radioSystemClock").Checked);
                Assert.Equal("H", Get<TextBox>(f, "textBox32").Text);
                Assert.Equal("+1  (H)", Get<Button>(f, "button20").Text);
                Assert.True(Get<RadioButton>(f, "radioButton9").Checked);
                // Choosing radioButton9 gives font index 2.
                Assert.Equal(2, f.fontIndex);
                Assert.Equal("HALF", f.txtHalfTime.Text);
            });
        }

        [Fact]
        public void TheFifthUnregisteredStartBlocksThePanelForThirtySeconds()
        {
            Run(() =>
            {
                // Each start raises the [Dynamics] r counter by one. Forced to 3 after the first
                // run, it becomes 4 and the panel stays open. At the following start it becomes 5
                // and pnlBlock appears.
                Start().Dispose();
                SettingsIni().IniWriteValue("Dynamics", "r", "3");
                FormSc3 f = Start(keep: true);
                Assert.False(Shown(Get<Panel>(f, "pnlBlock")));
                f.Dispose();

                f = Start(keep: true);
                Assert.Equal("5", SettingsIni().IniReadValue("Dynamics", "r"));
                Assert.True(Shown(Get<Panel>(f, "pnlBlock")));
                Assert.True(Get<Timer>(f, "timerControlBlock").Enabled);
                // The block stays through 29 ticks of timerControlBlock and lifts on the 30th.
                // That tick also resets the counter to 0.
                for (int i = 0; i < 29; i++) Call(f, "timerControlBlock_Tick", null, EventArgs.Empty);
                Assert.True(Shown(Get<Panel>(f, "pnlBlock")));
                Call(f, "timerControlBlock_Tick", null, EventArgs.Empty);
                Assert.False(Shown(Get<Panel>(f, "pnlBlock")));
                Assert.Equal("0", SettingsIni().IniReadValue("Dynamics", "r"));
            });
        }

        [Fact]
        public void TheClockStartsPausesAndResetsByButtonsAndShortcuts()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Label clock = Get<Label>(f, "label1");
                // Start, 2.5 s of real time, then pause: the clock shows 00:02 and holds while
                // paused.
                Click(f, "btnStart");
                Pump(2500);
                Click(f, "btnPause");
                Assert.Equal("00:02", clock.Text);
                Pump(1500);
                Assert.Equal("00:02", clock.Text);
                // S and P are the default start and pause shortcuts; each 1.5 s run adds one
                // second.
                Key(f, Keys.S);
                Pump(1500);
                Key(f, Keys.P);
                Assert.Equal("00:03", clock.Text);
                // A space typed into the start shortcut box makes the Space key start the clock
                // without saving first.
                Get<TextBox>(f, "textBox30").Text = " ";
                Key(f, Keys.Space);
                Pump(1500);
                Key(f, Keys.P);
                Assert.Equal("00:04", clock.Text);

                // Reset asks first. No keeps 00:04; Yes sets 00:00 and leaves the clock stopped,
                // as the unchanged text after Pump shows.
                Assert.Equal(new[] { "Reset the clock?" }, Answer(DialogResult.No, () => Click(f, "btnReset")));
                Assert.Equal("00:04", clock.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnReset"));
                Assert.Equal("00:00", clock.Text);
                Pump(1500);
                Assert.Equal("00:00", clock.Text);
            });
        }

        [Fact]
        public void TypingInATextBoxFiresNoShortcut()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // While a text box has focus, Z and S are ignored: no home goal, and the clock
                // does not run. After OnLeave, Z adds a home goal again.
                Raise(f.txtHome, "OnEnter");
                Key(f, Keys.Z);
                Key(f, Keys.S);
                Pump(1500);
                Assert.Equal("0", Get<Label>(f, "label32").Text);
                Assert.Equal("00:00", Get<Label>(f, "label1").Text);
                Raise(f.txtHome, "OnLeave");
                Key(f, Keys.Z);
                Assert.Equal("1", Get<Label>(f, "label32").Text);
            });
        }

        [Fact]
        public void PeriodsStepWithConfirmationAndNameExtraTime()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                TextBox period = Get<TextBox>(f, "textBox68");
                Label clock = Get<Label>(f, "label1");
                // Each period step asks first, and No leaves period 1. Yes steps 1 → 2 → Ex.1 →
                // Ex.2. Each new period's clock starts at the previous limit: 45:00, 90:00, then
                // 105:00.
                Answer(DialogResult.No, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("1", period.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("2", period.Text);
                Assert.Equal("45:00", clock.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("Ex.1", period.Text);
                Assert.Equal("90:00", clock.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("Ex.2", period.Text);
                Assert.Equal("105:00", clock.Text);
                // button48 steps back with the same confirmation: Ex.2 → Ex.1 at 90:00. Two more
                // steps reach period 1 with the clock at 00:00.
                Answer(DialogResult.Yes, () => Click(f, "button48"));
                Assert.Equal("Ex.1", period.Text);
                Assert.Equal("90:00", clock.Text);
                Answer(DialogResult.Yes, () => Click(f, "button48"));
                Answer(DialogResult.Yes, () => Click(f, "button48"));
                Assert.Equal("1", period.Text);
                Assert.Equal("00:00", clock.Text);
            });
        }

        [Fact]
        public void TimeCorrectionSetsTheClockThatThenRunsOn()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Minutes 12 and seconds 5 become 12:05 only after the prompt is answered Yes. The
                // next tick carries on from there to 12:06.
                Get<NumericUpDown>(f, "numericUpDown5").Value = 12;
                Get<NumericUpDown>(f, "numericUpDown4").Value = 5;
                Answer(DialogResult.No, () => Click(f, "btnEnterTime"));
                Assert.Equal("00:00", Get<Label>(f, "label1").Text);
                Answer(DialogResult.Yes, () => Click(f, "btnEnterTime"));
                Assert.Equal("12:05", Get<Label>(f, "label1").Text);
                Call(f, "mmTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("12:06", Get<Label>(f, "label1").Text);
            });
        }

        [Fact]
        public void ScoresChangeByButtonsAndShortcutsAndNeverGoBelowZero()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Label home = Get<Label>(f, "label32"), away = Get<Label>(f, "label35");
                // Corrections at 0 leave 0. The three home buttons together add 6 and the first
                // two away buttons add 3. Then button23 and the X shortcut add 4 to away while the
                // home correction takes 1 off, giving 5:7.
                Click(f, "btnCorrectionHome");
                Click(f, "btnCorrectionAway");
                Assert.Equal("0", home.Text);
                Assert.Equal("0", away.Text);
                foreach (string b in new[] { "button18", "button19", "button20" }) Click(f, b);
                foreach (string b in new[] { "button21", "button22" }) Click(f, b);
                Assert.Equal("6", home.Text);
                Assert.Equal("3", away.Text);
                Click(f, "button23");
                Click(f, "btnCorrectionHome");
                Key(f, Keys.X);
                Assert.Equal("5", home.Text);
                Assert.Equal("7", away.Text);
                // The home correction button's caption shows its step, -1.
                Assert.Equal("Home (-1)", Get<Button>(f, "btnCorrectionHome").Text);
            });
        }

        [Fact]
        public void TheTitleIsSavedAndScrollsWhileChecked()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                TextBox title = Get<TextBox>(f, "txtUpper");
                title.Text = "GOAL";
                // Leaving the title box saves it under [Labels] upperhead.
                Raise(title, "OnLeave");
                Assert.Equal("GOAL", SettingsIni().IniReadValue("Labels", "upperhead"));
                // Checking chkSlide locks the box and starts timer5. Each tick rotates the title,
                // padded with five spaces, one character left: "GOAL     " becomes "OAL     G".
                // Unchecking puts back the saved text, unlocks the box and stops the timer.
                Get<CheckBox>(f, "chkSlide").Checked = true;
                Assert.False(title.Enabled);
                Assert.True(Get<Timer>(f, "timer5").Enabled);
                Call(f, "timer5_Tick", null, EventArgs.Empty);
                Assert.Equal("OAL     G", title.Text);
                Get<CheckBox>(f, "chkSlide").Checked = false;
                Assert.Equal("GOAL", title.Text);
                Assert.True(title.Enabled);
                Assert.False(Get<Timer>(f, "timer5").Enabled);
            });
        }

        [Fact]
        public void PicturesAndColoursAreChosenSavedRestoredAndReset()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Images are told apart by colour: Picture makes an image of one colour, and
                // Pixel's RGB value is compared with it.
                string green = Picture(Color.Lime), blue = Picture(Color.Blue);
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), green, DialogResult.Cancel, () => Click(f, "btnPictureSelectHome"));
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), blue, DialogResult.Cancel, () => Click(f, "btnSelectBackImage"));
                Get<ColorDialog>(f, "colorDialog1").Color = Color.Red;
                Answer(DialogResult.Cancel, () => Click(f, "btnColorSelectAway"));
                // The home picture is stored as its path and the away colour as its ARGB integer
                // in decimal.
                Assert.Equal(green, SettingsIni().IniReadValue("Pictures", "Home"));
                Assert.Equal(Color.Red.ToArgb().ToString(), SettingsIni().IniReadValue("Pictures", "Away Color"));
                f.Dispose();

                f = Start(keep: true);
                // After the restart the home picture fills both pictureBox14 and pictureBox8, and
                // pictureBox32 holds the background.
                Assert.Equal(0x00FF00, Pixel(f.pictureBox14.Image));
                Assert.Equal(0x00FF00, Pixel(f.pictureBox8.Image));
                Assert.Equal(0x0000FF, Pixel(f.pictureBox32.Image));
                Assert.Equal(Color.Red.ToArgb(), f.txtAway.BackColor.ToArgb());
                // btnPictureReset puts back the default home picture, clears the background and
                // makes the away colour yellow. It also empties the stored picture paths.
                Click(f, "btnPictureReset");
                Assert.Equal(0x1E90FF, Pixel(f.pictureBox14.Image));
                Assert.Null(f.pictureBox32.Image);
                Assert.Equal(Color.Yellow, f.txtAway.BackColor);
                Assert.Equal("", SettingsIni().IniReadValue("Pictures", "Home"));
                Assert.Equal("", SettingsIni().IniReadValue("Pictures", "Background"));
            });
        }

        [Fact]
        public void ShortcutsStayFilledAndDistinctAndASpaceIsSavedAsSpace()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                TextBox start = Get<TextBox>(f, "textBox30"), pause = Get<TextBox>(f, "textBox31"), home = Get<TextBox>(f, "textBox32"), away = Get<TextBox>(f, "textBox34");
                // Leaving the away box empty makes all four boxes show S P Z X again. The unsaved
                // Q in the start box is dropped as well.
                away.Text = "";
                start.Text = "Q";
                Raise(away, "OnLeave");
                Assert.Equal("S P Z X", string.Join(" ", start.Text, pause.Text, home.Text, away.Text));
                // A typed lower-case a shows as A. Z is already the home shortcut, so leaving the
                // pause box with Z gives back P.
                Type(start, 'a');
                pause.Text = "Z";
                Raise(pause, "OnLeave");
                Assert.Equal("A P Z X", string.Join(" ", start.Text, pause.Text, home.Text, away.Text));
                // A space is accepted and makes label67 visible. Saving stores it as the word
                // space and relabels the buttons, and the new A key starts the clock at once.
                home.Text = " ";
                Assert.True(Shown(Get<Label>(f, "label67")));
                Assert.Equal(new[] { "Saved." }, Answer(DialogResult.OK, () => Click(f, "btnSaveShortcuts")));
                Assert.Equal("space", SettingsIni().IniReadValue("Shortcuts", "home"));
                Assert.Equal("A", SettingsIni().IniReadValue("Shortcuts", "periodstart"));
                Assert.Equal("Start (A)", Get<Button>(f, "btnStart").Text);
                Key(f, Keys.A);
                Pump(1200);
                Assert.Equal("00:01", Get<Label>(f, "label1").Text);
                f.Dispose();

                // After the restart the stored word space comes back as a space character, and the
                // Space key scores for home.
                f = Start(keep: true);
                Assert.Equal(" ", Get<TextBox>(f, "textBox32").Text);
                Assert.True(Shown(Get<Label>(f, "label67")));
                Key(f, Keys.Space);
                Assert.Equal("1", Get<Label>(f, "label32").Text);
            });
        }

        [Fact]
        public void PeriodLengthsAndCountDownMinutesAreSavedAsTheyChange()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Each box is written to the ini as soon as it changes, with 2halftime holding 90.
                // Changing the count-down minutes also sets label1 to 07:00.
                Get<NumericUpDown>(f, "numericUpDown14").Value = 40;
                Get<NumericUpDown>(f, "numericUpDown18").Value = 110;
                Get<NumericUpDown>(f, "numCountDown").Value = 7;
                Assert.Equal("40", SettingsIni().IniReadValue("Time", "1halftime"));
                Assert.Equal("90", SettingsIni().IniReadValue("Time", "2halftime"));
                Assert.Equal("110", SettingsIni().IniReadValue("Time", "2extra"));
                Assert.Equal("7", SettingsIni().IniReadValue("Count", "countdown"));
                Assert.Equal("07:00", Get<Label>(f, "label1").Text);
            });
        }

        [Fact]
        public void TitlesAreSavedAndAnEmptyPrefixFallsBackToEx()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // An empty extra-time prefix is saved as Ex. and written back into its box.
                f.txtHalfTime.Text = "HALF";
                f.txtExtraTimeAp.Text = "";
                Assert.Equal(new[] { "Saved." }, Answer(DialogResult.OK, () => Click(f, "btnSaveTitles")));
                Assert.Equal("HALF", SettingsIni().IniReadValue("Titles", "HalfTime"));
                Assert.Equal("Ex.", SettingsIni().IniReadValue("Titles", "ExtraTimeAp"));
                Assert.Equal("Ex.", f.txtExtraTimeAp.Text);
            });
        }

        [Fact]
        public void TeamDataIsExportedAndImportedOnTheOtherSide()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // A red home picture, a blue home colour and the name Lions are exported. The save
                // dialog gets the name without an extension, and the file is written at that name
                // plus .ini.
                string red = Picture(Color.Red), file = Path.Combine(Path.GetTempPath(), "solnevan-lions");
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), red, DialogResult.Cancel, () => Click(f, "btnPictureSelectHome"));
                Get<ColorDialog>(f, "colorDialog1").Color = Color.Blue;
                Answer(DialogResult.Cancel, () => Click(f, "btnColorSelectHome"));
                f.txtHome.Text = "Lions";
                Choose(Get<SaveFileDialog>(f, "saveFileDialog4"), file, DialogResult.Yes, () => Click(f, "btnExportNames"));
                Assert.Equal("Lions", new Ini.IniFile(file + ".ini").IniReadValue("Team", "Name"));

                // Importing that file and answering No to the prompt fills the away side: its
                // name, pictureBox15 and panel15's colour.
                Choose(Get<OpenFileDialog>(f, "openFileDialog5"), file + ".ini", DialogResult.No, () => Click(f, "btnImportNames"));
                Assert.Equal("Lions", f.txtAway.Text);
                Assert.Equal(0xFF0000, Pixel(f.pictureBox15.Image));
                Assert.Equal(Color.Blue.ToArgb(), Get<Panel>(f, "panel15").BackColor.ToArgb());
            });
        }

        [Fact]
        public void SettingsAreExportedImportedOnlyFromASettingsFileAndResetToFactory()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                string exported = Path.Combine(Path.GetTempPath(), "solnevan-settings"), other = Path.Combine(Path.GetTempPath(), "solnevan-other.ini");
                // The export target is created empty beforehand; the export fills it, including
                // usesettings set to true.
                File.WriteAllText(exported + ".ini", "");
                Choose(Get<SaveFileDialog>(f, "saveFileDialog3"), exported, DialogResult.Cancel, () => Click(f, "btnExportSettings"));
                Assert.Equal("true", new Ini.IniFile(exported + ".ini").IniReadValue("Entrance", "usesettings"));

                // A file holding only a [Team] section is not taken as settings: the import shows
                // no message at all.
                File.WriteAllText(other, "[Team]\nName=Lions\n");
                Assert.Empty(Choose(Get<OpenFileDialog>(f, "openFileDialog4"), other, DialogResult.Cancel, () => Click(f, "btnImportSettings")));
                // A changed title in the exported file is copied into the live settings on import,
                // with a note that it applies after a restart.
                new Ini.IniFile(exported + ".ini").IniWriteValue("Labels", "upperhead", "Imported");
                Assert.Equal(new[] { "The settings will be active after a restart." }, Choose(Get<OpenFileDialog>(f, "openFileDialog4"), exported + ".ini", DialogResult.Cancel, () => Click(f, "btnImportSettings")));
                Assert.Equal("Imported", SettingsIni().IniReadValue("Labels", "upperhead"));

                // Factory reset asks first. No keeps the Settings folder; Yes shows a second note
                // and deletes the folder.
                Answer(DialogResult.No, () => Click(f, "btnResetToFactory"));
                Assert.True(Directory.Exists(Settings));
                Assert.Equal(new[] { "Factory Settings. Confirm?", "Settings will be active after restart" }, Answer(DialogResult.Yes, () => Click(f, "btnResetToFactory")));
                Assert.False(Directory.Exists(Settings));
            });
        }

        [Fact]
        public void VideosAreAddedPreviewedMutedPlayedLoopingOnTheDisplayAndStopped()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Previewing with nothing selected only shows a note.
                Assert.Equal(new[] { "Select a video first." }, Answer(DialogResult.OK, () => Click(f, "btnPlayPreview")));
                Choose(Get<OpenFileDialog>(f, "openFileDialog3"), "/tmp/goal.mp4", DialogResult.Cancel, () => Click(f, "btnVideoAdd"));
                ListBox list = Get<ListBox>(f, "listBox1");
                // Selecting the added file shows its path in textBox2, and preview plays it muted
                // in axWindowsMediaPlayer1.
                list.SelectedIndex = 0;
                Assert.Equal("/tmp/goal.mp4", Get<TextBox>(f, "textBox2").Text);
                Click(f, "btnPlayPreview");
                AxWMPLib.AxWindowsMediaPlayer preview = Get<AxWMPLib.AxWindowsMediaPlayer>(f, "axWindowsMediaPlayer1");
                Assert.True(preview.Playing && preview.settings.mute);
                Assert.Equal("/tmp/goal.mp4", preview.URL);

                Click(f, "btnNext");
                FormSc1 display = (FormSc1)Application.OpenForms["FormSc1"];
                // Playing on the main display stops the preview and shows and plays the same file
                // in FormSc1's player. Stop hides and stops it, and Delete empties both the list
                // and the path box.
                Click(f, "btnPlayMain");
                Assert.False(preview.Playing);
                Assert.True(display.axWindowsMediaPlayer1.Visible && display.axWindowsMediaPlayer1.Playing);
                Assert.Equal("/tmp/goal.mp4", display.axWindowsMediaPlayer1.URL);
                Click(f, "btnVideoStop");
                Assert.False(display.axWindowsMediaPlayer1.Visible || display.axWindowsMediaPlayer1.Playing);
                Click(f, "btnVideoDelete");
                Assert.Empty(list.Items);
                Assert.Equal("", Get<TextBox>(f, "textBox2").Text);
            });
        }

        [Fact]
        public void TheWebServiceUnregisteredStopsItselfAfterSixtyTicksAndSaysWhy()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                CheckBox active = Get<CheckBox>(f, "chkActivateWEBService");
                // Checking the box enables the web-service group. Starting the service puts an
                // eight-character id in textBox1 and [Sets] wsid, and enables timer7.
                active.Checked = true;
                Assert.True(Get<GroupBox>(f, "grpWebService").Enabled);
                Click(f, "btnStartWEBService");
                Assert.Equal(8, Get<TextBox>(f, "textBox1").Text.Length);
                Assert.Equal(Get<TextBox>(f, "textBox1").Text, SettingsIni().IniReadValue("Sets", "wsid"));
                Assert.True(Get<Timer>(f, "timer7_webServiceReg").Enabled);
                // Unregistered, the service still runs after 59 ticks and ends on the 60th. The
                // timer stops, the activation box is unchecked and disabled, the warning label
                // appears and the button reads Start again.
                for (int i = 0; i < 59; i++) Call(f, "timer7_webServiceReg_Tick", null, EventArgs.Empty);
                Assert.True(Get<Timer>(f, "timer7_webServiceReg").Enabled);
                Call(f, "timer7_webServiceReg_Tick", null, EventArgs.Empty);
                Assert.False(Get<Timer>(f, "timer7_webServiceReg").Enabled);
                Assert.False(active.Checked || active.Enabled);
                Assert.True(Shown(Get<Label>(f, "lblRegisterWarning")));
                Assert.Equal("Start", Get<Button>(f, "btnStartWEBService").Text);
            });
        }

        [Fact]
        public void TheRegisterTabShowsTheCodeAndAWrongKeyCountsTheAttemptsDown()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                TabControl tabs = Get<TabControl>(f, "tabControl1");
                // Opening the register tab shows a message beginning with Code-102. Switching back
                // to the first tab lets the next selection change the tab again.
                Assert.StartsWith("Code-102", Answer(DialogResult.OK, () => tabs.SelectedTab = Get<TabPage>(f, "tabRegister"))[0]);
                tabs.SelectedIndex = 0;
                // ProductId.Set gives a scope ended by using, so the fixed product id applies only
                // inside this block. With it, the tab shows SC261033064 in textBox36.
                using (ProductId.Set("00331-10000-00001-AA123"))
                {
                    tabs.SelectedTab = Get<TabPage>(f, "tabRegister");
                    Assert.Equal("SC261033064", Get<TextBox>(f, "textBox36").Text);
                    Get<TextBox>(f, "textBox38").Text = "SC26123456";
                    // Each wrong key lowers the remaining attempts in the message, 3 then 2, and
                    // registration stays false.
                    Assert.Equal(new[] { "Wrong code. Remaining Login Attempt(3) Please Check." }, Answer(DialogResult.OK, () => Click(f, "button145")));
                    Assert.Equal(new[] { "Wrong code. Remaining Login Attempt(2) Please Check." }, Answer(DialogResult.OK, () => Click(f, "button145")));
                    Assert.False(f.registration);
                }
            });
        }

        [Fact]
        public void TheNewVersionNoticeClosesForGood()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // The notice shows on a first start. Closing it is remembered, so a restart on the
                // same settings keeps it hidden.
                Assert.True(Shown(Get<Panel>(f, "pnlNewVersionAd")));
                Click(f, "btnCloseNewVersion");
                Assert.False(Shown(Get<Panel>(f, "pnlNewVersionAd")));
                f.Dispose();
                Assert.False(Shown(Get<Panel>(Start(keep: true), "pnlNewVersionAd")));
            });
        }

        [Fact]
        public void ANewGameAfterConfirmationPutsEverythingBack()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // A non-default home picture, a new name, a 3-point home score and period 2 are
                // set up. Answering No to the new-game prompt keeps the score.
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), Picture(Color.Red), DialogResult.Cancel, () => Click(f, "btnPictureSelectHome"));
                f.txtHome.Text = "Lions";
                Click(f, "button18");
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Answer(DialogResult.No, () => Click(f, "btnNewGame"));
                Assert.Equal("3", Get<Label>(f, "label32").Text);
                // Yes puts the score, clock, period, name and picture back to their defaults, and
                // the next period step starts at 45:00 again.
                Answer(DialogResult.Yes, () => Click(f, "btnNewGame"));
                Assert.Equal("0", Get<Label>(f, "label32").Text);
                Assert.Equal("00:00", Get<Label>(f, "label1").Text);
                Assert.Equal("1", Get<TextBox>(f, "textBox68").Text);
                Assert.Equal("Home", f.txtHome.Text);
                Assert.Equal(0x1E90FF, Pixel(f.pictureBox14.Image));
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("45:00", Get<Label>(f, "label1").Text);

                // In count-down mode a tick takes 45:00 to 44:59. A new game then sets the clock
                // back to the full 45:00 count-down and period 1.
                Get<RadioButton>(f, "radioCountDown").Checked = true;
                Call(f, "mmTimer_Tick", null, EventArgs.Empty);
                Assert.Equal("44:59", Get<Label>(f, "label1").Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewGame"));
                Assert.Equal("45:00", Get<Label>(f, "label1").Text);
                Assert.Equal("1", Get<TextBox>(f, "textBox68").Text);
            });
        }
    }
}
