/*
 * Holds the state and the controls of a Windows Forms window, and sets their captions from
 * localized resource strings. The constructor runs InitializeComponent, which builds the controls;
 * until it has run, every control field below is null. GetNames then reads one string per control
 * from SolneVan.Properties.Resources and writes it into the Text of tabs, group boxes, buttons,
 * labels, radio buttons and some text boxes, so it may only be called once the controls exist. The
 * plain fields hold state with fixed starting values, and an unqualified Timer resolves through
 * the alias to the Windows Forms timer.
 */
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SolneVan
{
    public partial class FormSc3 : Form
    {
        /// <summary>
        /// Declared with the namespace-qualified type Multimedia.Timer, so the Timer alias does not
        /// apply to it and it is a different type from the Windows Forms timers further down; the
        /// declaration creates no instance, so it stays null until something assigns it.
        /// </summary>
        Multimedia.Timer mmTimer;
        /// <summary>
        /// Starts true, while windowLoaded and isWritingTitle start false; a bool field with no
        /// initializer defaults to false in C#, so the explicit false on windowLoaded gives the
        /// same start as leaving it out.
        /// </summary>
        bool period = true;
        /// <summary>
        /// Public, so code outside the form can read or set it directly; it starts at 3.
        /// </summary>
        public int fontIndex = 3;
        /// <summary>
        /// Both whichPicture and level are bytes, so they hold only 0 to 255 and start at 0;
        /// storing a larger int needs a cast, and an unchecked cast wraps, for example (byte)256
        /// gives 0.
        /// </summary>
        byte whichPicture;
        string UpperHead;
        /// <summary>
        /// Starts as a five-character text of two two-digit fields, so anything that shows it
        /// before its first update displays zeros rather than an empty string.
        /// </summary>
        string timeExt = "00:00";
        bool windowLoaded = false;
        /// <summary>
        /// Starts at 1 rather than the int default of 0.
        /// </summary>
        int halfTime = 1;
        byte level;
        /// <summary>
        /// Public and without an initializer, so it starts false until code inside or outside the
        /// form sets it.
        /// </summary>
        public bool registration;
        /// <summary>
        /// toplam, deger and aradeger have no initializers: the two strings start null and deger
        /// starts at 0, so any reader of the strings has to allow for null before the first
        /// assignment.
        /// </summary>
        string toplam;
        int deger;
        string aradeger;
        /// <summary>
        /// Integer fields with fixed starts: importTeamData and unregisteredCount begin at 0,
        /// loginEntry at 4.
        /// </summary>
        int importTeamData = 0;
        int loginEntry = 4;
        int unregisteredCount = 0;
        bool isWritingTitle;
        /// <summary>
        /// Being a private const, the value is fixed at compile time and only this class can refer
        /// to it; changing it means rebuilding.
        /// </summary>
        const string Prefix = "http://+:3070/"; // Web adresi
        /// <summary>
        /// Starts null; the declaration gives it no value.
        /// </summary>
        string webRemoteKey;

        /// <summary>
        /// The control fields from here down are only declared; each stays null until
        /// InitializeComponent assigns it, which is why the constructor calls it before anything
        /// else.
        /// </summary>
        private Button btnNext;
        private TabControl tabControl1;
        /// <summary>
        /// Despite its name, tabControl is a TabPage, while tabControl1 above is the TabControl;
        /// GetNames sets its caption from the resource entry of the same name.
        /// </summary>
        private TabPage tabControl;
        private TabPage tabHelp;
        private TextBox txtUpper;
        private Button btnSaveShortcuts;
        /// <summary>
        /// Timer here is System.Windows.Forms.Timer through the alias at the top; its Tick event is
        /// raised on the UI thread, so a handler can update controls directly, but a slow handler
        /// stalls the whole window.
        /// </summary>
        private Timer timer1;
        private Label label1;
        private TabPage tabSettings;
        private Button btnPause;
        private Button btnStart;
        private Button btnReset;
        private Timer timer2;
        private Label label32;
        private Button button20;
        private Button button19;
        private Button button18;
        private Button button21;
        private Button button22;
        private Button button23;
        private Label label35;
        private Button btnCorrectionAway;
        private Button btnCorrectionHome;
        private Timer timer3;
        private GroupBox grpFont;
        private RadioButton radioButton8;
        private RadioButton radioButton9;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private GroupBox grpShortcuts;
        private TextBox textBox32;
        private TextBox textBox31;
        private Label lblShortcutsHome;
        private Label lblClockPause;
        private TextBox textBox30;
        private Label lblClockStart;
        private Label label65;
        private Label label67;
        private Label label66;
        private Label lblEditNames;
        private CheckBox chkHideButtons;
        private Label label73;
        private TextBox textBox34;
        private Label lblShortcutsAway;
        private ColorDialog colorDialog1;
        private GroupBox grpClock;
        private CheckBox chkSlide;
        private Timer timer5;
        private Button btnNewHalfTime;
        private GroupBox grpHalfTime;
        private TextBox textBox68;
        private GroupBox grpClockView;
        private RadioButton radioSystemClock;
        private RadioButton radioShowTimer;
        private Timer timer6;
        /// <summary>
        /// Public, unlike radioShowTimer and radioSystemClock, so other classes can check or set it
        /// directly.
        /// </summary>
        public RadioButton radioDisableClock;
        private GroupBox grpPicture;
        private Panel panel15;
        private Button btnColorSelectAway;
        private Button btnColorSelectHome;
        private Label lblColorAway;
        private Label lblColorHome;
        private Panel panel14;
        private Label lblTeamColor;
        private Button btnPictureSelectAway;
        private Button btnPictureReset;
        private Button btnPictureSelectHome;
        /// <summary>
        /// These picture boxes, like txtHome, txtAway, txtHalfTime, txtExtraTimeAp and
        /// btnRedesignMainBoard, are public fields, so other classes can reach into the form and
        /// change them without going through its methods.
        /// </summary>
        public PictureBox pictureBox15;
        public PictureBox pictureBox14;
        private Label lblPictureAway;
        private Label lblPictureHome;
        private OpenFileDialog openFileDialog1;
        private ColorDialog colorDialog2;
        private GroupBox grpTimeCorrection;
        private Label label64;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private Button btnEnterTime;
        private GroupBox grpHalfTimeSet;
        private Label label71;
        private NumericUpDown numericUpDown15;
        private NumericUpDown numericUpDown14;
        private Label label72;
        private Label label76;
        private GroupBox grpStoppage;
        private Button btnDisplayOnMain;
        private NumericUpDown numericUpDown16;
        private PictureBox pictureBox4;
        private RadioButton radioButton22;
        private Label label78;
        private NumericUpDown numericUpDown18;
        private Label label77;
        private NumericUpDown numericUpDown17;
        private TabPage tabAbout;
        private Button button143;
        private RichTextBox richTextBox1;
        private Label label79;
        private Label label80;
        private Label lblAppUpToDate;
        private TabPage tabRegister;
        private Panel panel18;
        private Label label81;
        private Panel panel19;
        private Panel panel20;
        private Label label123;
        private Button button146;
        private Button button145;
        private TextBox textBox38;
        private Label label84;
        private Panel panel16;
        private Label label82;
        private Panel panel17;
        private Label label83;
        private TextBox textBox36;
        private Label label99;
        private TextBox textBox37;
        private Label label100;
        private Button button144;
        private Label label101;
        private Panel panel13;
        private Label label102;
        private Panel panel12;
        private Label label103;
        public TextBox txtAway;
        public TextBox txtHome;
        public PictureBox pictureBox10;
        public PictureBox pictureBox8;
        private RadioButton radioButton23;
        private PictureBox pictureBox5;
        private PictureBox pictureBox1;
        private Panel panel6;
        private Button button75;
        private Label label97;
        private PictureBox pictureBox50;
        private Panel panel23;
        private LinkLabel linkLabel4;
        private Panel panel22;
        private Label label153;
        private Panel panel1;
        private Label label104;
        private Panel panel2;
        private LinkLabel linkLabel1;
        private Button btnNewGame;
        private GroupBox grpImportExportNames;
        private Button btnExportNames;
        private Button btnImportNames;
        private TabControl tabControl2;
        private TabPage tabGeneral;
        private TabPage tabDesign;
        private TabPage tabShortcuts;
        private TabPage tabTime;
        private TabPage tabVideo;
        private TabPage tabLanguage;
        private GroupBox grpImportExportSettings;
        private Button btnExportSettings;
        private Button btnImportSettings;
        private Button btnResetToFactory;
        private GroupBox grpCustomize;
        public Button btnRedesignMainBoard;
        private Button btnPictureSelectLogo;
        public PictureBox pictureBox6;
        private Label lblScoreboardLogo;
        private GroupBox grpTitles;
        private Button btnSaveTitles;
        public TextBox txtHalfTime;
        public TextBox txtExtraTimeAp;
        private Label lblExtraTimeAp;
        private Label label4;
        private Button btnVideoStop;
        private Button btnPlayMain;
        private Button btnPlayPreview;
        private Label lblPreview;
        private Button btnVideoDelete;
        private Button btnVideoAdd;
        private TextBox textBox2;
        private Label lblVideoWillPlay;
        private ListBox listBox1;
        private Button button3;
        private ComboBox cboxLanguage;
        private Label lblLanguage;
        private OpenFileDialog openFileDialog5;
        private SaveFileDialog saveFileDialog4;
        private OpenFileDialog openFileDialog4;
        private SaveFileDialog saveFileDialog3;
        private OpenFileDialog openFileDialog3;
        /// <summary>
        /// AxWMPLib types are ActiveX wrappers, so the form has to be created on a single-threaded
        /// apartment thread, which Windows Forms needs anyway.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private Panel panel3;
        private Button btnResetPenalty;
        private Button btnClose;
        private Label lblPenaltyAway;
        private Label lblPenaltyHome;
        private PictureBox pictureBox7;
        private Button button14;
        private Button button15;
        private PictureBox pictureBox17;
        private Button button16;
        private Button button17;
        private PictureBox pictureBox18;
        private Button button24;
        private Button button25;
        private PictureBox pictureBox19;
        private Button button8;
        private Button button9;
        private PictureBox pictureBox12;
        private Button button10;
        private Button button11;
        private PictureBox pictureBox13;
        private Button button12;
        private Button button13;
        private PictureBox pictureBox16;
        private Button button6;
        private Button button7;
        private PictureBox pictureBox11;
        private Button button4;
        private Button button5;
        private PictureBox pictureBox9;
        private Button button2;
        private Button button1;
        private Button button28;
        private Button button29;
        private PictureBox pictureBox21;
        private Button button30;
        private Button button31;
        private PictureBox pictureBox22;
        private Button button32;
        private Button button33;
        private PictureBox pictureBox23;
        private Button button34;
        private Button button35;
        private PictureBox pictureBox24;
        private Button button36;
        private Button button37;
        private PictureBox pictureBox25;
        private Button button38;
        private Button button39;
        private PictureBox pictureBox26;
        private Button button40;
        private Button button41;
        private PictureBox pictureBox27;
        private Button button42;
        private Button button43;
        private PictureBox pictureBox28;
        private Button button44;
        private Button button45;
        private PictureBox pictureBox29;
        private Button button46;
        private Button button47;
        private PictureBox pictureBox30;
        private Button button26;
        private Button button27;
        private PictureBox pictureBox20;
        private Button btnPenalty;
        private Panel pnlBlock;
        private Label lblWait30Secs;
        private Label label162;
        private Timer timerControlBlock;
        private Timer timerLabelUpdate;
        private TabPage tabRemoteControl;
        private PictureBox pictureBox31;
        private Label label152;
        private PictureBox pictureBox52;
        private Label label165;
        private Panel pnlWebRemote;
        private Label lblWebRemoteStatus;
        private Button btnWebRemoteOpenLink;
        private TextBox txtWebRemoteUrl;
        private Label lblWebRemoteKey;
        private Button btnWebRemote;
        private TextBox txtWebRemoteSetText;
        private Button button48;
        private Label label2;
        private Button btnSelectBackImage;
        public PictureBox pictureBox32;
        private TabPage tabBroadcast;
        private Label lblRegisterWarning;
        private GroupBox grpWebService;
        private LinkLabel linkLabel5;
        private Label label119;
        private TextBox textBox1;
        private Label label118;
        private Label label109;
        private TextBox textBox27;
        private Label label106;
        private Button btnStartWEBService;
        private CheckBox chkActivateWEBService;
        private RichTextBox richTextBox3;
        private Timer timer7_webServiceReg;
        private Button btnUpdate;
        private TabPage tabAdditional;
        private GroupBox groupBox38;
        public Button btnSeparete1Min;
        public Button btnSeparete1Max;
        public CheckBox chkSeparatePanel1;
        private Label label3;
        private GroupBox grpCount;
        private Label label5;
        private NumericUpDown numCountDown;
        private RadioButton radioCountDown;
        private RadioButton radioCountUp;
        private Panel pnlNewVersionAd;
        private Button btnCloseNewVersion;
        private RichTextBox richTextBox2;
        private Label label62;
        /// <summary>
        /// Starts null; in the usual Windows Forms pattern it owns components such as timers so
        /// that they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Creates the form; the constructor does not call GetNames, so captions stay as
        /// InitializeComponent left them until GetNames runs.
        /// </summary>
        public FormSc3()
        {
            // Must come before any code touches a control field; calling GetNames before this
            // would throw NullReferenceException at its first assignment.
            InitializeComponent();
        }
        /// <summary>
        /// Copies one resource string into each listed control's Text. The strings are read when
        /// the method runs, not kept here, so calling it again after the resource culture changes
        /// relabels the form in the new language. It also overwrites txtHome, txtAway, txtUpper and
        /// txtHalfTime, so anything the user typed into those boxes is replaced by the resource
        /// defaults.
        /// </summary>
        private void GetNames()
        {
            // The five tab pages named here are labelled first; tabGeneral through tabLanguage get
            // their captions further down.
            tabControl.Text = SolneVan.Properties.Resources.tabControl;
            tabSettings.Text = SolneVan.Properties.Resources.tabSettings;
            tabHelp.Text = SolneVan.Properties.Resources.tabHelp;
            tabAbout.Text = SolneVan.Properties.Resources.tabAbout;
            tabRegister.Text = SolneVan.Properties.Resources.tabRegister;

            // These are editable text boxes, not labels, so every run of this method resets the
            // two team names to the resource defaults.
            txtHome.Text = SolneVan.Properties.Resources.txtHome;
            txtAway.Text = SolneVan.Properties.Resources.txtAway;
            grpTimeCorrection.Text = SolneVan.Properties.Resources.grpTimeCorrection;
            btnEnterTime.Text = SolneVan.Properties.Resources.btnEnterTime;
            // The localized text is followed by the literal suffix (-1), which is not localized; a
            // resource text of Home, for example, gives the caption "Home (-1)", and the same
            // holds for the away button.
            btnCorrectionHome.Text = SolneVan.Properties.Resources.btnCorrectionHome + " (-1)";
            btnCorrectionAway.Text = SolneVan.Properties.Resources.btnCorrectionAway + " (-1)";
            grpClock.Text = SolneVan.Properties.Resources.grpClock;

            btnStart.Text = SolneVan.Properties.Resources.btnStart;
            btnPause.Text = SolneVan.Properties.Resources.btnPause;
            btnReset.Text = SolneVan.Properties.Resources.btnReset;

            grpStoppage.Text = SolneVan.Properties.Resources.grpStoppage;
            btnDisplayOnMain.Text = SolneVan.Properties.Resources.btnDisplayOnMain;
            btnNewHalfTime.Text = SolneVan.Properties.Resources.btnNewHalfTime;
            grpHalfTime.Text = SolneVan.Properties.Resources.grpHalfTime;
            chkHideButtons.Text = SolneVan.Properties.Resources.chkHideButtons;
            lblAppUpToDate.Text = SolneVan.Properties.Resources.lblAppUpToDate;
            btnNext.Text = SolneVan.Properties.Resources.btnNext;
            lblEditNames.Text = SolneVan.Properties.Resources.lblEditNames;
            txtUpper.Text = SolneVan.Properties.Resources.txtUpper;
            btnNewGame.Text = SolneVan.Properties.Resources.btnNewGame;
            grpImportExportNames.Text = SolneVan.Properties.Resources.grpImportExportNames;
            btnImportNames.Text = SolneVan.Properties.Resources.btnImportNames;
            btnExportNames.Text = SolneVan.Properties.Resources.btnExportNames;

            tabGeneral.Text = SolneVan.Properties.Resources.tabGeneral;
            tabDesign.Text = SolneVan.Properties.Resources.tabDesign;
            tabShortcuts.Text = SolneVan.Properties.Resources.tabShortcuts;
            tabTime.Text = SolneVan.Properties.Resources.tabTime;
            tabVideo.Text = SolneVan.Properties.Resources.tabVideo;
            tabLanguage.Text = SolneVan.Properties.Resources.tabLanguage;

            grpImportExportSettings.Text = SolneVan.Properties.Resources.grpImportExportSettings;
            btnImportSettings.Text = SolneVan.Properties.Resources.btnImportSettings;
            btnExportSettings.Text = SolneVan.Properties.Resources.btnExportSettings;
            btnResetToFactory.Text = SolneVan.Properties.Resources.btnResetToFactory;
            // chkSlide is a check box; setting Text changes only its caption and leaves its
            // Checked state as it was.
            chkSlide.Text = SolneVan.Properties.Resources.chkSlide;
            grpCustomize.Text = SolneVan.Properties.Resources.grpCustomize;
            btnRedesignMainBoard.Text= SolneVan.Properties.Resources.btnRedesignMainBoard;
            grpFont.Text = SolneVan.Properties.Resources.grpFont;
            grpClockView.Text = SolneVan.Properties.Resources.grpClockView;
            radioShowTimer.Text = SolneVan.Properties.Resources.radioShowTimer;
            radioSystemClock.Text = SolneVan.Properties.Resources.radioSystemClock;
            radioDisableClock.Text = SolneVan.Properties.Resources.radioDisableClock;
            grpTitles.Text = SolneVan.Properties.Resources.grpTitles;
            // Like the team names, txtHalfTime is a text box, so its content is replaced here;
            // txtExtraTimeAp is not touched, only its label lblExtraTimeAp.
            txtHalfTime.Text = SolneVan.Properties.Resources.txtHalfTime;
            lblExtraTimeAp.Text = SolneVan.Properties.Resources.lblExtraTimeAp;
            btnSaveTitles.Text = SolneVan.Properties.Resources.btnSaveTitles;
            grpPicture.Text = SolneVan.Properties.Resources.grpPicture;
            lblPictureHome.Text = SolneVan.Properties.Resources.lblPictureHome;
            lblPictureAway.Text = SolneVan.Properties.Resources.lblPictureAway;
            btnPictureSelectHome.Text = SolneVan.Properties.Resources.btnPictureSelectHome;
            btnPictureSelectAway.Text = SolneVan.Properties.Resources.btnPictureSelectAway;

            btnPictureSelectLogo.Text = SolneVan.Properties.Resources.btnPictureSelectLogo;
            // btnSelectBackImage takes the btnPictureSelectLogo resource, so both buttons show the
            // same caption and change together when that one resource entry is edited.
            btnSelectBackImage.Text = SolneVan.Properties.Resources.btnPictureSelectLogo;
            btnColorSelectHome.Text = SolneVan.Properties.Resources.btnColorSelectHome;
            btnColorSelectAway.Text = SolneVan.Properties.Resources.btnColorSelectAway;
            lblScoreboardLogo.Text = SolneVan.Properties.Resources.lblScoreboardLogo;
            lblTeamColor.Text = SolneVan.Properties.Resources.lblTeamColor;
            lblColorHome.Text = SolneVan.Properties.Resources.lblColorHome;
            lblColorAway.Text = SolneVan.Properties.Resources.lblColorAway;
            btnPictureReset.Text = SolneVan.Properties.Resources.btnPictureReset;
            grpShortcuts.Text = SolneVan.Properties.Resources.grpShortcuts;
            lblClockStart.Text = SolneVan.Properties.Resources.lblClockStart;
            lblClockPause.Text = SolneVan.Properties.Resources.lblClockPause;
            lblShortcutsHome.Text = SolneVan.Properties.Resources.lblShortcutsHome;
            lblShortcutsAway.Text = SolneVan.Properties.Resources.lblShortcutsAway;
            btnSaveShortcuts.Text = SolneVan.Properties.Resources.btnSaveShortcuts;
            grpHalfTimeSet.Text = SolneVan.Properties.Resources.grpHalfTimeSet;
            btnVideoAdd.Text = SolneVan.Properties.Resources.btnVideoAdd;
            btnVideoDelete.Text= SolneVan.Properties.Resources.btnVideoDelete;
            lblVideoWillPlay.Text = SolneVan.Properties.Resources.lblVideoWillPlay;
            lblPreview.Text = SolneVan.Properties.Resources.lblPreview;
            btnPlayPreview.Text = SolneVan.Properties.Resources.btnPlayPreview;
            btnPlayMain.Text = SolneVan.Properties.Resources.btnPlayMain;
            btnVideoStop.Text = SolneVan.Properties.Resources.btnVideoStop;
            lblLanguage.Text = SolneVan.Properties.Resources.lblLanguage;
            btnResetPenalty.Text = SolneVan.Properties.Resources.btnResetPenalty;
            btnClose.Text = SolneVan.Properties.Resources.btnClose;
            lblPenaltyHome.Text = SolneVan.Properties.Resources.lblPenaltyHome;
            lblPenaltyAway.Text = SolneVan.Properties.Resources.lblPenaltyAway;
            // Controls that get no assignment here, such as radioCountUp, radioCountDown,
            // tabRemoteControl and tabBroadcast, keep whatever text they already had.
            btnPenalty.Text = SolneVan.Properties.Resources.btnPenalty;

            // btnRedesignMainBoard was already set from this same resource above; as the last
            // assignment, this one decides the caption, and both give the same text.
            btnRedesignMainBoard.Text = SolneVan.Properties.Resources.btnRedesignMainBoard;
        }
    }
}
