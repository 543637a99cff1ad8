using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SolneVan
{
    partial class FormSc3
    {
        /// <summary>
        /// Creates every control, timer and dialog of the control panel. Captions that GetNames
        /// sets are left to it; the initial state is set before the handlers are wired.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new Timer(components) { Interval = 1000 };
            timer2 = new Timer(components);
            timer3 = new Timer(components);
            timer5 = new Timer(components) { Interval = 300 };
            timer6 = new Timer(components) { Interval = 1000, Enabled = true };
            timerControlBlock = new Timer(components) { Interval = 1000 };
            timerLabelUpdate = new Timer(components) { Interval = 5000 };
            timer7_webServiceReg = new Timer(components) { Interval = 5000 };
            colorDialog1 = new ColorDialog();
            colorDialog2 = new ColorDialog();
            openFileDialog1 = new OpenFileDialog { Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*" };
            openFileDialog3 = new OpenFileDialog { Filter = "Videos|*.mp4;*.avi;*.wmv;*.mpg;*.mov|All files|*.*" };
            openFileDialog4 = new OpenFileDialog { Filter = "Settings|*.ini" };
            openFileDialog5 = new OpenFileDialog { Filter = "Team data|*.ini" };
            saveFileDialog3 = new SaveFileDialog();
            saveFileDialog4 = new SaveFileDialog();

            SuspendLayout();
            tabControl1 = Put(new TabControl(), this, 0, 0, 1000, 700);
            tabControl1.Dock = DockStyle.Fill;
            tabControl = Tab(tabControl1, "Match");
            tabSettings = Tab(tabControl1, "Settings");
            tabHelp = Tab(tabControl1, "Help");
            tabAbout = Tab(tabControl1, "About");
            tabRegister = Tab(tabControl1, "Register");
            tabRemoteControl = Tab(tabControl1, "Remote Control");
            tabBroadcast = Tab(tabControl1, "Live Broadcast");
            tabAdditional = Tab(tabControl1, "Additional");

            // Match tab
            pnlBlock = Put(new Panel { BackColor = Color.DarkSlateGray, Visible = false }, tabControl, 0, 0, 992, 674);
            label162 = Put(new Label { ForeColor = Color.White, Font = new Font(Font.FontFamily, 16f), TextAlign = ContentAlignment.MiddleCenter }, pnlBlock, 100, 200, 790, 60, "Unregistered version: please wait");
            lblWait30Secs = Put(new Label { ForeColor = Color.White, Font = new Font(Font.FontFamily, 40f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter }, pnlBlock, 395, 270, 200, 80, "30");
            pnlNewVersionAd = Put(new Panel { BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightYellow, Visible = false }, tabControl, 700, 70, 280, 140);
            label62 = Put(new Label { Font = new Font(Font, FontStyle.Bold) }, pnlNewVersionAd, 8, 8, 200, 20, "What is new");
            btnCloseNewVersion = Put(new Button(), pnlNewVersionAd, 250, 4, 24, 24, "X");
            richTextBox2 = Put(new RichTextBox { ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = Color.LightYellow }, pnlNewVersionAd, 8, 32, 262, 100, "This version adds the web remote, the live upload and the separate panel.");
            btnNext = Put(new Button(), tabControl, 10, 10, 150, 45);
            lblEditNames = Put(new Label(), tabControl, 170, 8, 300, 20);
            txtUpper = Put(new TextBox { Font = new Font(Font.FontFamily, 12f) }, tabControl, 170, 28, 510, 26, "SCOREBOARD");
            pictureBox8 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, tabControl, 10, 70, 80, 80);
            txtHome = Put(new TextBox { Font = new Font(Font.FontFamily, 14f), BackColor = Color.Yellow, TextAlign = HorizontalAlignment.Center }, tabControl, 100, 70, 220, 30);
            label32 = Put(new Label { Font = new Font(Font.FontFamily, 32f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter }, tabControl, 100, 105, 220, 60, "0");
            pictureBox1 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000, Cursor = Cursors.Hand }, tabControl, 330, 95, 40, 40);
            txtAway = Put(new TextBox { Font = new Font(Font.FontFamily, 14f), BackColor = Color.Yellow, TextAlign = HorizontalAlignment.Center }, tabControl, 380, 70, 220, 30);
            label35 = Put(new Label { Font = new Font(Font.FontFamily, 32f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter }, tabControl, 380, 105, 220, 60, "0");
            pictureBox10 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, tabControl, 610, 70, 80, 80);
            button18 = Put(new Button(), tabControl, 10, 175, 55, 35, "+3");
            button19 = Put(new Button(), tabControl, 70, 175, 55, 35, "+2");
            button20 = Put(new Button(), tabControl, 130, 175, 80, 35);
            btnCorrectionHome = Put(new Button(), tabControl, 215, 175, 110, 35);
            button21 = Put(new Button(), tabControl, 380, 175, 80, 35);
            button22 = Put(new Button(), tabControl, 465, 175, 55, 35, "+2");
            button23 = Put(new Button(), tabControl, 525, 175, 55, 35, "+3");
            btnCorrectionAway = Put(new Button(), tabControl, 585, 175, 110, 35);
            grpClock = Put(new GroupBox(), tabControl, 10, 220, 330, 150);
            label1 = Put(new Label { Font = new Font(Font.FontFamily, 36f, FontStyle.Bold) }, grpClock, 10, 20, 210, 65, "00:00");
            label76 = Put(new Label { Font = new Font(Font.FontFamily, 12f), ForeColor = Color.Maroon }, grpClock, 225, 40, 95, 28, "+00:00");
            btnStart = Put(new Button(), grpClock, 10, 100, 100, 35);
            btnPause = Put(new Button(), grpClock, 115, 100, 100, 35);
            btnReset = Put(new Button(), grpClock, 220, 100, 100, 35);
            grpHalfTime = Put(new GroupBox(), tabControl, 350, 220, 200, 150);
            textBox68 = Put(new TextBox { Font = new Font(Font.FontFamily, 14f), TextAlign = HorizontalAlignment.Center }, grpHalfTime, 10, 22, 180, 30, "1");
            btnNewHalfTime = Put(new Button(), grpHalfTime, 10, 60, 180, 35);
            button48 = Put(new Button(), grpHalfTime, 10, 100, 180, 35, "Previous Period");
            grpTimeCorrection = Put(new GroupBox(), tabControl, 560, 220, 200, 105);
            numericUpDown5 = Put(new NumericUpDown { Maximum = 199 }, grpTimeCorrection, 10, 25, 60, 24);
            label64 = Put(new Label(), grpTimeCorrection, 75, 27, 12, 20, ":");
            numericUpDown4 = Put(new NumericUpDown { Maximum = 59 }, grpTimeCorrection, 90, 25, 60, 24);
            btnEnterTime = Put(new Button(), grpTimeCorrection, 10, 60, 180, 35);
            grpStoppage = Put(new GroupBox(), tabControl, 770, 220, 200, 105);
            numericUpDown16 = Put(new NumericUpDown { Maximum = 9 }, grpStoppage, 10, 25, 60, 24);
            btnDisplayOnMain = Put(new Button(), grpStoppage, 10, 60, 180, 35);
            btnNewGame = Put(new Button(), tabControl, 560, 330, 200, 40);
            btnPenalty = Put(new Button(), tabControl, 770, 330, 200, 40);
            panel3 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle, Visible = false }, tabControl, 10, 380, 970, 180);
            lblPenaltyHome = Put(new Label { Font = new Font(Font, FontStyle.Bold) }, panel3, 5, 25, 95, 20);
            lblPenaltyAway = Put(new Label { Font = new Font(Font, FontStyle.Bold) }, panel3, 5, 105, 95, 20);
            pictureBox7 = Kick("H1", 0, out button1, out button2);
            pictureBox9 = Kick("H2", 1, out button4, out button5);
            pictureBox11 = Kick("H3", 2, out button6, out button7);
            pictureBox12 = Kick("H4", 3, out button8, out button9);
            pictureBox13 = Kick("H5", 4, out button10, out button11);
            pictureBox16 = Kick("H6", 5, out button12, out button13);
            pictureBox17 = Kick("H7", 6, out button14, out button15);
            pictureBox18 = Kick("H8", 7, out button16, out button17);
            pictureBox19 = Kick("H9", 8, out button24, out button25);
            pictureBox20 = Kick("H10", 9, out button26, out button27);
            pictureBox21 = Kick("A1", 10, out button28, out button29);
            pictureBox22 = Kick("A2", 11, out button30, out button31);
            pictureBox23 = Kick("A3", 12, out button32, out button33);
            pictureBox24 = Kick("A4", 13, out button34, out button35);
            pictureBox25 = Kick("A5", 14, out button36, out button37);
            pictureBox26 = Kick("A6", 15, out button38, out button39);
            pictureBox27 = Kick("A7", 16, out button40, out button41);
            pictureBox28 = Kick("A8", 17, out button42, out button43);
            pictureBox29 = Kick("A9", 18, out button44, out button45);
            pictureBox30 = Kick("A10", 19, out button46, out button47);
            btnResetPenalty = Put(new Button(), panel3, 720, 145, 110, 28);
            btnClose = Put(new Button(), panel3, 840, 145, 110, 28);

            // Settings tab
            tabControl2 = Put(new TabControl { DrawMode = TabDrawMode.OwnerDrawFixed, SizeMode = TabSizeMode.Fixed, ItemSize = new Size(110, 26) }, tabSettings, 0, 0, 990, 670);
            tabControl2.Dock = DockStyle.Fill;
            tabGeneral = Tab(tabControl2, "General");
            tabDesign = Tab(tabControl2, "Design");
            tabShortcuts = Tab(tabControl2, "Shortcuts");
            tabTime = Tab(tabControl2, "Time");
            tabVideo = Tab(tabControl2, "Video");
            tabLanguage = Tab(tabControl2, "Language");
            grpImportExportNames = Put(new GroupBox(), tabGeneral, 10, 10, 310, 75);
            btnImportNames = Put(new Button(), grpImportExportNames, 10, 25, 140, 35);
            btnExportNames = Put(new Button(), grpImportExportNames, 160, 25, 140, 35);
            grpImportExportSettings = Put(new GroupBox(), tabGeneral, 10, 95, 310, 120);
            btnImportSettings = Put(new Button(), grpImportExportSettings, 10, 25, 140, 35);
            btnExportSettings = Put(new Button(), grpImportExportSettings, 160, 25, 140, 35);
            btnResetToFactory = Put(new Button(), grpImportExportSettings, 10, 70, 290, 35);
            chkHideButtons = Put(new CheckBox(), tabGeneral, 15, 225, 300, 24);
            grpClockView = Put(new GroupBox(), tabGeneral, 340, 10, 250, 110);
            radioShowTimer = Put(new RadioButton { Checked = true }, grpClockView, 10, 20, 230, 24);
            radioSystemClock = Put(new RadioButton(), grpClockView, 10, 48, 230, 24);
            radioDisableClock = Put(new RadioButton(), grpClockView, 10, 76, 230, 24);
            grpCount = Put(new GroupBox(), tabGeneral, 340, 130, 250, 85, "Count");
            radioCountUp = Put(new RadioButton { Checked = true }, grpCount, 10, 20, 230, 24, "Count up");
            radioCountDown = Put(new RadioButton(), grpCount, 10, 50, 110, 24, "Count down");
            numCountDown = Put(new NumericUpDown { Minimum = 1, Maximum = 99, Value = 45 }, grpCount, 125, 50, 50, 24);
            label5 = Put(new Label(), grpCount, 180, 53, 65, 20, "minutes");

            grpPicture = Put(new GroupBox(), tabDesign, 10, 10, 560, 330);
            lblPictureHome = Put(new Label(), grpPicture, 10, 22, 120, 20);
            pictureBox14 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, grpPicture, 10, 45, 80, 80);
            btnPictureSelectHome = Put(new Button(), grpPicture, 10, 130, 80, 28);
            lblPictureAway = Put(new Label(), grpPicture, 140, 22, 120, 20);
            pictureBox15 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, grpPicture, 140, 45, 80, 80);
            btnPictureSelectAway = Put(new Button(), grpPicture, 140, 130, 80, 28);
            lblScoreboardLogo = Put(new Label(), grpPicture, 270, 22, 250, 20);
            pictureBox6 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, grpPicture, 270, 45, 80, 80);
            btnPictureSelectLogo = Put(new Button(), grpPicture, 270, 130, 80, 28);
            pictureBox32 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, grpPicture, 400, 45, 140, 80);
            btnSelectBackImage = Put(new Button(), grpPicture, 400, 130, 80, 28);
            lblTeamColor = Put(new Label(), grpPicture, 10, 180, 200, 20);
            lblColorHome = Put(new Label(), grpPicture, 10, 208, 80, 20);
            panel14 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, grpPicture, 95, 205, 40, 24);
            btnColorSelectHome = Put(new Button(), grpPicture, 140, 203, 80, 28);
            lblColorAway = Put(new Label(), grpPicture, 10, 243, 80, 20);
            panel15 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, grpPicture, 95, 240, 40, 24);
            btnColorSelectAway = Put(new Button(), grpPicture, 140, 238, 80, 28);
            btnPictureReset = Put(new Button(), grpPicture, 10, 285, 210, 32);
            grpFont = Put(new GroupBox(), tabDesign, 580, 10, 390, 140);
            radioButton22 = Put(new RadioButton { Font = new Font("Arial", 10f) }, grpFont, 10, 22, 370, 26, "Arial");
            radioButton9 = Put(new RadioButton { Font = new Font("Courier New", 10f) }, grpFont, 10, 50, 370, 26, "Courier New");
            radioButton23 = Put(new RadioButton { Font = new Font("Verdana", 10f) }, grpFont, 10, 78, 370, 26, "Verdana");
            radioButton8 = Put(new RadioButton { Font = new Font("Times New Roman", 10f) }, grpFont, 10, 106, 370, 26, "Times New Roman");
            grpCustomize = Put(new GroupBox(), tabDesign, 580, 160, 390, 95);
            btnRedesignMainBoard = Put(new Button(), grpCustomize, 10, 22, 370, 35);
            chkSlide = Put(new CheckBox(), grpCustomize, 10, 62, 370, 24);
            grpTitles = Put(new GroupBox(), tabDesign, 580, 265, 390, 130);
            label4 = Put(new Label(), grpTitles, 10, 28, 150, 20, "Half-time title");
            txtHalfTime = Put(new TextBox(), grpTitles, 165, 25, 210, 24);
            lblExtraTimeAp = Put(new Label(), grpTitles, 10, 60, 150, 20);
            txtExtraTimeAp = Put(new TextBox(), grpTitles, 165, 57, 210, 24, "Ex.");
            btnSaveTitles = Put(new Button(), grpTitles, 165, 88, 210, 32);

            grpShortcuts = Put(new GroupBox(), tabShortcuts, 10, 10, 400, 220);
            lblClockStart = Put(new Label(), grpShortcuts, 10, 28, 150, 20);
            textBox30 = Put(new TextBox { MaxLength = 1, CharacterCasing = CharacterCasing.Upper }, grpShortcuts, 170, 25, 60, 24, "S");
            label65 = Put(new Label { Visible = false }, grpShortcuts, 240, 28, 100, 20, "(space)");
            lblClockPause = Put(new Label(), grpShortcuts, 10, 63, 150, 20);
            textBox31 = Put(new TextBox { MaxLength = 1, CharacterCasing = CharacterCasing.Upper }, grpShortcuts, 170, 60, 60, 24, "P");
            label66 = Put(new Label { Visible = false }, grpShortcuts, 240, 63, 100, 20, "(space)");
            lblShortcutsHome = Put(new Label(), grpShortcuts, 10, 98, 150, 20);
            textBox32 = Put(new TextBox { MaxLength = 1, CharacterCasing = CharacterCasing.Upper }, grpShortcuts, 170, 95, 60, 24, "Z");
            label67 = Put(new Label { Visible = false }, grpShortcuts, 240, 98, 100, 20, "(space)");
            lblShortcutsAway = Put(new Label(), grpShortcuts, 10, 133, 150, 20);
            textBox34 = Put(new TextBox { MaxLength = 1, CharacterCasing = CharacterCasing.Upper }, grpShortcuts, 170, 130, 60, 24, "X");
            label73 = Put(new Label { Visible = false }, grpShortcuts, 240, 133, 100, 20, "(space)");
            btnSaveShortcuts = Put(new Button(), grpShortcuts, 170, 170, 150, 35);

            grpHalfTimeSet = Put(new GroupBox(), tabTime, 10, 10, 400, 165);
            label71 = Put(new Label(), grpHalfTimeSet, 10, 28, 200, 20, "First half ends at");
            numericUpDown14 = Put(new NumericUpDown { Minimum = 1, Maximum = 250, Value = 45 }, grpHalfTimeSet, 220, 25, 70, 24);
            label72 = Put(new Label(), grpHalfTimeSet, 10, 61, 200, 20, "Second half ends at");
            numericUpDown15 = Put(new NumericUpDown { Minimum = 1, Maximum = 250, Value = 90 }, grpHalfTimeSet, 220, 58, 70, 24);
            label77 = Put(new Label(), grpHalfTimeSet, 10, 94, 200, 20, "First extra time ends at");
            numericUpDown17 = Put(new NumericUpDown { Minimum = 1, Maximum = 250, Value = 105 }, grpHalfTimeSet, 220, 91, 70, 24);
            label78 = Put(new Label(), grpHalfTimeSet, 10, 127, 200, 20, "Second extra time ends at");
            numericUpDown18 = Put(new NumericUpDown { Minimum = 1, Maximum = 250, Value = 120 }, grpHalfTimeSet, 220, 124, 70, 24);

            btnVideoAdd = Put(new Button(), tabVideo, 10, 10, 100, 30);
            btnVideoDelete = Put(new Button(), tabVideo, 120, 10, 100, 30);
            listBox1 = Put(new ListBox(), tabVideo, 10, 50, 450, 250);
            lblVideoWillPlay = Put(new Label(), tabVideo, 10, 310, 450, 20);
            textBox2 = Put(new TextBox { ReadOnly = true }, tabVideo, 10, 333, 450, 24);
            btnPlayPreview = Put(new Button(), tabVideo, 10, 370, 140, 35);
            btnPlayMain = Put(new Button(), tabVideo, 160, 370, 140, 35);
            btnVideoStop = Put(new Button(), tabVideo, 310, 370, 140, 35);
            lblPreview = Put(new Label(), tabVideo, 480, 25, 400, 20);
            axWindowsMediaPlayer1 = Put(new AxWMPLib.AxWindowsMediaPlayer(), tabVideo, 480, 50, 400, 250);

            lblLanguage = Put(new Label(), tabLanguage, 10, 23, 120, 20);
            cboxLanguage = Put(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, tabLanguage, 140, 20, 200, 24);
            cboxLanguage.Items.AddRange(new object[] { "English", "Türkçe", "Español", "Italiano", "Deutsch", "Portuguese" });
            button3 = Put(new Button(), tabLanguage, 140, 60, 200, 35, "Help translate");

            // Help tab
            pictureBox50 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabHelp, 10, 10, 64, 64);
            lblAppUpToDate = Put(new Label { Visible = false, ForeColor = Color.DarkGreen }, tabHelp, 400, 15, 560, 20);
            btnUpdate = Put(new Button { Visible = false }, tabHelp, 250, 40, 120, 30, "Update");
            panel6 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabHelp, 10, 85, 600, 120);
            label97 = Put(new Label(), panel6, 8, 8, 580, 65, "Connect the audience screen and extend the desktop to it. Press Next to open the display, drag it to the second screen and press Next again for full screen.");
            button75 = Put(new Button(), panel6, 8, 78, 220, 32, "How to extend displays");
            panel22 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabHelp, 10, 215, 600, 40);
            label153 = Put(new Label(), panel22, 8, 10, 580, 20, "Shortcuts: S starts, P pauses, Z and X score; change them on the Shortcuts tab.");
            panel23 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabHelp, 10, 265, 600, 40);
            linkLabel4 = Put(new LinkLabel(), panel23, 8, 10, 300, 20, "Write to support");
            panel1 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabHelp, 10, 315, 600, 40);
            label104 = Put(new Label(), panel1, 8, 10, 580, 20, "The web remote and the live upload are on their own tabs.");
            panel2 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabHelp, 10, 365, 600, 40);
            linkLabel1 = Put(new LinkLabel(), panel2, 8, 10, 300, 20, "Vendor's site");

            // About tab
            label80 = Put(new Label { Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) }, tabAbout, 10, 10, 400, 30, "Soccer Scoreboard");
            label79 = Put(new Label(), tabAbout, 10, 45, 300, 20);
            button143 = Put(new Button(), tabAbout, 10, 70, 200, 35, "Check for updates");
            richTextBox1 = Put(new RichTextBox { ReadOnly = true }, tabAbout, 10, 115, 500, 200, "A scoreboard for football matches: a control panel, an audience display, a separate panel and a web remote.");
            pictureBox2 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabAbout, 530, 115, 48, 48);
            pictureBox3 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabAbout, 585, 115, 48, 48);
            pictureBox4 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabAbout, 640, 115, 48, 48);
            pictureBox5 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabAbout, 695, 115, 48, 48);

            // Register tab
            panel18 = Put(new Panel { BackColor = Color.SteelBlue }, tabRegister, 10, 10, 640, 40);
            label81 = Put(new Label { ForeColor = Color.White, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) }, panel18, 8, 8, 600, 24, "Registration");
            panel19 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabRegister, 10, 60, 640, 260);
            panel16 = Put(new Panel(), panel19, 5, 5, 625, 30);
            label82 = Put(new Label(), panel16, 5, 6, 610, 20, "1. Send this registration code from the register page to get a key.");
            label99 = Put(new Label(), panel19, 10, 45, 150, 20, "Name");
            textBox37 = Put(new TextBox(), panel19, 170, 42, 250, 24);
            label100 = Put(new Label(), panel19, 10, 78, 150, 20, "Registration code");
            textBox36 = Put(new TextBox { ReadOnly = true }, panel19, 170, 75, 250, 24);
            button144 = Put(new Button(), panel19, 430, 73, 190, 28, "Register page");
            panel17 = Put(new Panel(), panel19, 5, 110, 625, 30);
            label83 = Put(new Label(), panel17, 5, 6, 610, 20, "2. Enter the key and activate it.");
            label84 = Put(new Label(), panel19, 10, 153, 150, 20, "Key");
            textBox38 = Put(new TextBox(), panel19, 170, 150, 250, 24);
            button145 = Put(new Button(), panel19, 430, 148, 190, 28, "Activate");
            panel13 = Put(new Panel(), panel19, 5, 185, 625, 30);
            label102 = Put(new Label(), panel13, 5, 6, 610, 20, "A wrong key counts the remaining attempts down.");
            panel12 = Put(new Panel(), panel19, 5, 220, 625, 30);
            label103 = Put(new Label(), panel12, 5, 6, 610, 20, "The key is kept for this machine only.");
            label101 = Put(new Label(), tabRegister, 10, 330, 640, 20, "Registration removes the waiting panel and the notice on the display.");
            panel20 = Put(new Panel { BorderStyle = BorderStyle.FixedSingle }, tabRegister, 10, 360, 640, 50);
            label123 = Put(new Label(), panel20, 8, 15, 400, 20, "Activating a key needs administrator rights.");
            button146 = Put(new Button(), panel20, 420, 8, 210, 32, "Restart as administrator");

            // Remote control tab
            pictureBox31 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabRemoteControl, 10, 10, 48, 48);
            label152 = Put(new Label(), tabRemoteControl, 70, 10, 600, 40, "Control the scoreboard from a phone on the same network.");
            btnWebRemote = Put(new Button(), tabRemoteControl, 10, 70, 120, 35, "Start");
            pnlWebRemote = Put(new Panel { BorderStyle = BorderStyle.FixedSingle, Visible = false }, tabRemoteControl, 10, 115, 640, 170);
            lblWebRemoteKey = Put(new Label { Font = new Font(Font.FontFamily, 16f, FontStyle.Bold) }, pnlWebRemote, 10, 10, 300, 32);
            txtWebRemoteUrl = Put(new TextBox { ReadOnly = true, Font = new Font(Font.FontFamily, 12f) }, pnlWebRemote, 10, 50, 400, 26);
            btnWebRemoteOpenLink = Put(new Button(), pnlWebRemote, 420, 48, 120, 30, "Open");
            lblWebRemoteStatus = Put(new Label(), pnlWebRemote, 10, 90, 600, 20);
            txtWebRemoteSetText = Put(new TextBox { ReadOnly = true }, pnlWebRemote, 10, 120, 400, 24);
            pictureBox52 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, tabRemoteControl, 10, 300, 48, 48);
            label165 = Put(new Label(), tabRemoteControl, 70, 300, 600, 40, "Open the address in the phone's browser and enter the PIN.");

            // Live broadcast tab
            chkActivateWEBService = Put(new CheckBox(), tabBroadcast, 10, 10, 400, 24, "Activate the web service");
            grpWebService = Put(new GroupBox { Enabled = false }, tabBroadcast, 10, 40, 500, 210, "Web service");
            label119 = Put(new Label(), grpWebService, 10, 28, 120, 20, "Service id");
            textBox1 = Put(new TextBox { ReadOnly = true }, grpWebService, 140, 25, 200, 24);
            label118 = Put(new Label(), grpWebService, 10, 63, 120, 20, "Match name");
            textBox27 = Put(new TextBox(), grpWebService, 140, 60, 340, 24);
            label106 = Put(new Label(), grpWebService, 10, 98, 480, 20, "Uploads the score, clock and names every few seconds.");
            btnStartWEBService = Put(new Button(), grpWebService, 10, 125, 120, 35, "Start");
            label109 = Put(new Label(), grpWebService, 10, 175, 120, 20, "Live page");
            linkLabel5 = Put(new LinkLabel(), grpWebService, 140, 175, 300, 20, "Live games");
            richTextBox3 = Put(new RichTextBox { ReadOnly = true }, tabBroadcast, 520, 40, 450, 210, "Shows the live score of this match on the vendor's live games page.");
            lblRegisterWarning = Put(new Label { Visible = false, ForeColor = Color.Red }, tabBroadcast, 10, 260, 700, 20, "Unregistered: the upload stopped after 60 updates. Register to keep it running.");
            label2 = Put(new Label(), tabBroadcast, 10, 290, 700, 20, "The service id names this match on the live page.");

            // Additional tab
            groupBox38 = Put(new GroupBox(), tabAdditional, 10, 10, 400, 110, "Separate panel");
            chkSeparatePanel1 = Put(new CheckBox(), groupBox38, 10, 25, 380, 24, "Open the separate panel");
            btnSeparete1Max = Put(new Button { Enabled = false }, groupBox38, 10, 60, 150, 35, "Maximize");
            btnSeparete1Min = Put(new Button { Enabled = false }, groupBox38, 170, 60, 150, 35, "Restore");
            label3 = Put(new Label(), tabAdditional, 10, 130, 600, 20, "A small scoreboard window for a second operator screen.");

            pnlBlock.BringToFront();
            Name = "FormSc3";
            Text = "Soccer Scoreboard";
            ClientSize = new Size(1000, 700);
            KeyPreview = true;
            ResumeLayout(false);

            Load += FormSc3_Load;
            KeyDown += FormSc3_KeyDown;
            KeyUp += FormSc3_KeyUp;
            FormClosed += FormSc3_FormClosed;
            btnNext.Click += button1_Click;
            btnStart.Click += button3_Click;
            btnPause.Click += button4_Click;
            btnReset.Click += button5_Click;
            btnEnterTime.Click += button12_Click_2;
            btnDisplayOnMain.Click += button13_Click_2;
            btnNewHalfTime.Click += button63_Click;
            button48.Click += button48_Click;
            btnNewGame.Click += btnNewGame_Click;
            button18.Click += button18_Click;
            button19.Click += button19_Click;
            button20.Click += button20_Click;
            button21.Click += button21_Click;
            button22.Click += button22_Click;
            button23.Click += button23_Click;
            btnCorrectionHome.Click += button24_Click;
            btnCorrectionAway.Click += button25_Click;
            pictureBox1.Click += button64_Click;
            txtHome.TextChanged += textBox27_TextChanged;
            txtAway.TextChanged += textBox28_TextChanged;
            txtUpper.TextChanged += textBox2_TextChanged;
            txtUpper.Leave += txtUpper_Leave;
            foreach (TextBox t in new[] { txtUpper, txtHome, txtAway, textBox68, textBox30, textBox31, textBox32, textBox34, txtHalfTime, txtExtraTimeAp, textBox37, textBox38, textBox27 })
            {
                t.Enter += txtHome_Enter;
                t.Leave += txtHome_Leave;
            }
            label1.TextChanged += label1_TextChanged;
            label32.TextChanged += label32_TextChanged;
            label35.TextChanged += label35_TextChanged;
            label76.TextChanged += label76_TextChanged;
            textBox68.TextChanged += textBox68_TextChanged;
            textBox30.TextChanged += textBox30_TextChanged;
            textBox31.TextChanged += textBox31_TextChanged;
            textBox32.TextChanged += textBox32_TextChanged;
            textBox34.TextChanged += textBox34_TextChanged;
            foreach (TextBox t in new[] { textBox30, textBox31, textBox32, textBox34 }) t.Leave += textBox30_Leave;
            btnSaveShortcuts.Click += button2_Click;
            radioButton8.CheckedChanged += radioButton8_CheckedChanged;
            radioButton9.CheckedChanged += radioButton9_CheckedChanged;
            radioButton22.CheckedChanged += radioButton22_CheckedChanged;
            radioButton23.CheckedChanged += radioButton23_CheckedChanged;
            chkHideButtons.CheckedChanged += checkBox3_CheckedChanged;
            chkSlide.CheckedChanged += checkBox5_CheckedChanged;
            radioShowTimer.CheckedChanged += radioButton21_CheckedChanged;
            radioSystemClock.CheckedChanged += radioButton21_CheckedChanged;
            radioDisableClock.CheckedChanged += radioButton21_CheckedChanged;
            radioCountUp.CheckedChanged += radioCountUp_CheckedChanged;
            radioCountDown.CheckedChanged += radioCountDown_CheckedChanged;
            numCountDown.ValueChanged += numCountDown_ValueChanged;
            foreach (NumericUpDown n in new[] { numericUpDown14, numericUpDown15, numericUpDown17, numericUpDown18 }) n.ValueChanged += numericUpDown14_ValueChanged;
            btnPictureSelectHome.Click += button71_Click;
            btnPictureSelectAway.Click += button73_Click;
            btnPictureSelectLogo.Click += btnPictureSelectLogo_Click;
            btnSelectBackImage.Click += btnSelectBackImage_Click;
            btnColorSelectHome.Click += button92_Click;
            btnColorSelectAway.Click += button91_Click;
            btnPictureReset.Click += button72_Click;
            openFileDialog1.FileOk += openFileDialog1_FileOk;
            openFileDialog3.FileOk += openFileDialog3_FileOk;
            openFileDialog4.FileOk += openFileDialog4_FileOk;
            openFileDialog5.FileOk += openFileDialog5_FileOk;
            saveFileDialog3.FileOk += saveFileDialog3_FileOk;
            saveFileDialog4.FileOk += saveFileDialog4_FileOk;
            btnSaveTitles.Click += btnSaveTitles_Click;
            btnImportNames.Click += btnImportNames_Click;
            btnExportNames.Click += btnExportNames_Click;
            btnImportSettings.Click += btnImportSettings_Click;
            btnExportSettings.Click += btnExportSettings_Click;
            btnResetToFactory.Click += btnResetToFactory_Click;
            btnRedesignMainBoard.Click += btnRedesignMainBoard_Click;
            btnVideoAdd.Click += btnVideoAdd_Click;
            btnVideoDelete.Click += btnVideoDelete_Click;
            btnPlayPreview.Click += btnPlayPreview_Click;
            btnPlayMain.Click += btnPlayMain_Click;
            btnVideoStop.Click += btnVideoStop_Click;
            btnPenalty.Click += btnPenalty_Click;
            btnResetPenalty.Click += btnResetPenalty_Click;
            btnClose.Click += btnClose_Click;
            btnWebRemote.Click += btnWebRemote_Click;
            btnWebRemoteOpenLink.Click += btnWebRemoteOpenLink_Click;
            btnStartWEBService.Click += btnStartWEBService_Click;
            btnUpdate.Click += btnUpdate_Click;
            btnSeparete1Max.Click += btnSeparete1Max_Click;
            btnSeparete1Min.Click += btnSeparete1Min_Click;
            btnCloseNewVersion.Click += btnCloseNewVersion_Click;
            chkActivateWEBService.CheckedChanged += chkActivateWEBService_CheckedChanged;
            chkSeparatePanel1.CheckedChanged += chkSeparatePanel1_CheckedChanged;
            listBox1.SelectedValueChanged += listBox1_SelectedValueChanged;
            cboxLanguage.SelectedValueChanged += cboxLanguage_SelectedValueChanged;
            linkLabel5.LinkClicked += linkLabel5_LinkClicked;
            tabControl1.Selected += tabControl1_Selected;
            tabControl2.DrawItem += tabControl2_DrawItem;
            timer1.Tick += timer1_Tick;
            timer5.Tick += timer5_Tick;
            timer6.Tick += timer6_Tick;
            timerControlBlock.Tick += timerControlBlock_Tick;
            timerLabelUpdate.Tick += timerLabelUpdate_Tick;
            timer7_webServiceReg.Tick += timer7_webServiceReg_Tick;
            button143.Click += button143_Click;
            button144.Click += button144_Click;
            button145.Click += button145_Click;
            button146.Click += button146_Click;
            button75.Click += button75_Click;
            button3.Click += button3_Click_1;
            linkLabel1.LinkClicked += linkLabel1_LinkClicked_1;
            linkLabel4.LinkClicked += linkLabel4_LinkClicked;
        }

        /// <summary>Places a control in its parent; the display and the separate panel use it too.</summary>
        internal static T Put<T>(T control, Control parent, int x, int y, int width, int height, string text = null) where T : Control
        {
            control.SetBounds(x, y, width, height);
            if (text != null) control.Text = text;
            parent.Controls.Add(control);
            return control;
        }

        static TabPage Tab(TabControl parent, string text)
        {
            TabPage page = new TabPage(text) { UseVisualStyleBackColor = true };
            parent.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// One kick of the penalty panel: its picture, tagged with the kick's id, and the scored
        /// and missed buttons tagged "id+" and "id-".
        /// </summary>
        PictureBox Kick(string id, int index, out Button scored, out Button missed)
        {
            int x = 105 + (index % 10) * 60, y = 5 + (index / 10) * 70;
            scored = Put(new Button { Tag = id + "+" }, panel3, x, y + 38, 28, 26, "+");
            missed = Put(new Button { Tag = id + "-" }, panel3, x + 29, y + 38, 28, 26, "-");
            scored.Click += button1_Click_1;
            missed.Click += button1_Click_1;
            return Put(new PictureBox { Tag = id, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, panel3, x + 12, y, 34, 34);
        }
    }
}
