using System.Drawing;
using System.Windows.Forms;
using static SolneVan.FormSc3;

namespace SolneVan
{
    partial class FormSc1
    {
        private System.ComponentModel.IContainer components = null;
        public Label upperhead, label1, label2, label3, label4, label5, label6, label54, label55, label82, label83, label91, label92, label93;
        public PictureBox pictureBox1, pictureBox2, pictureBox4, pictureBox39, pictureBox40, pictureBackground;
        public Panel pnlTitle, pnlLogo, pnlHome, pnlAway, panel4, panel11, panel21, panel23;
        public GroupBox grpHelp, grpPenalty;
        public Button btnSave1, btnSave2, btnSave3, btnLoad1, btnLoad2, btnLoad3, btnEndEdit;
        public Timer timer1;
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        /// <summary>The panels that the redesign moves; each one's first control is its move button.</summary>
        Panel[] movable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new Timer(components) { Interval = 1000 };
            SuspendLayout();
            axWindowsMediaPlayer1 = Put(new AxWMPLib.AxWindowsMediaPlayer { Dock = DockStyle.Fill, Visible = false }, this, 0, 0, 1024, 600);
            label82 = Put(new Label { ForeColor = Color.Red, BackColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) }, this, 0, 540, 1024, 30, "UNREGISTERED VERSION");
            label83 = Put(new Label { ForeColor = Color.Red, BackColor = Color.White, TextAlign = ContentAlignment.MiddleCenter }, this, 0, 570, 1024, 22, "Register on the control panel's Register tab.");
            grpHelp = Put(new GroupBox { ForeColor = Color.White }, this, 5, 5, 275, 250, "Help");
            Put(new Label(), grpHelp, 8, 20, 260, 220, "This is the audience display. Drag this window to the second screen (extend the desktop to it), then press Next on the control panel again to make it full screen. Next once more brings the window back.");
            panel23 = Put(new Panel { BackColor = Color.DimGray, Visible = false }, this, 262, 470, 500, 66);
            btnEndEdit = Put(new Button { BackColor = Color.LightGray }, panel23, 5, 5, 490, 26, "Done");
            btnSave1 = Slot(new Button { Tag = 1 }, 5, "Save 1", btnSave_Click);
            btnSave2 = Slot(new Button { Tag = 2 }, 88, "Save 2", btnSave_Click);
            btnSave3 = Slot(new Button { Tag = 3 }, 171, "Save 3", btnSave_Click);
            btnLoad1 = Slot(new Button { Tag = 1 }, 254, "Load 1", btnLoad_Click);
            btnLoad2 = Slot(new Button { Tag = 2 }, 337, "Load 2", btnLoad_Click);
            btnLoad3 = Slot(new Button { Tag = 3 }, 420, "Load 3", btnLoad_Click);
            grpPenalty = Put(new GroupBox { ForeColor = Color.White, Visible = false }, this, 112, 400, 800, 135, "Penalties");
            label5 = Put(new Label { Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) }, grpPenalty, 10, 25, 180, 30);
            label6 = Put(new Label { Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) }, grpPenalty, 10, 80, 180, 30);
            for (int i = 0; i < 20; i++)
            {
                Put(new PictureBox { Tag = (i < 10 ? "H" : "A") + (i % 10 + 1), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle }, grpPenalty, 200 + (i % 10) * 58, 20 + (i / 10) * 55, 44, 44);
            }
            pnlTitle = Movable("pnlTitle", 0, 0, 1024, 80);
            upperhead = Put(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 36f, FontStyle.Bold) }, pnlTitle, 0, 0, 1024, 80);
            pnlLogo = Movable("pnlLogo", 462, 85, 100, 100);
            pictureBox4 = Put(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom }, pnlLogo, 0, 0, 100, 100);
            pnlHome = Movable("pnlHome", 20, 85, 340, 290);
            pictureBox39 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }, pnlHome, 120, 0, 100, 100);
            label91 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 28f, FontStyle.Bold) }, pnlHome, 0, 105, 340, 55);
            label2 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 72f, FontStyle.Bold) }, pnlHome, 0, 160, 340, 125, "0");
            pnlAway = Movable("pnlAway", 664, 85, 340, 290);
            pictureBox40 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }, pnlAway, 120, 0, 100, 100);
            label93 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 28f, FontStyle.Bold) }, pnlAway, 0, 105, 340, 55);
            label3 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 72f, FontStyle.Bold) }, pnlAway, 0, 160, 340, 125, "0");
            panel4 = Movable("panel4", 367, 190, 290, 160);
            label4 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14f) }, panel4, 0, 0, 290, 26);
            label55 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 20f, FontStyle.Bold) }, panel4, 0, 26, 290, 38, "1");
            label1 = Put(new Label { TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 44f, FontStyle.Bold) }, panel4, 0, 64, 290, 94, "00:00");
            panel21 = Movable("panel21", 367, 355, 140, 40);
            panel21.Visible = false;
            label92 = Put(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Orange, Font = new Font(Font.FontFamily, 20f, FontStyle.Bold) }, panel21, 0, 0, 140, 40, "+00:00");
            panel11 = Movable("panel11", 517, 355, 140, 40);
            panel11.Visible = false;
            label54 = Put(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Orange, Font = new Font(Font.FontFamily, 20f, FontStyle.Bold) }, panel11, 0, 0, 140, 40, "+0");
            movable = new[] { pnlTitle, pnlLogo, pnlHome, pnlAway, panel4, panel21, panel11 };
            pictureBox1 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, this, 940, 500, 36, 36);
            pictureBox2 = Put(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Image = Properties.Resources.iconfinder_footbal_994000 }, this, 980, 500, 36, 36);
            pictureBackground = Put(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.StretchImage }, this, 0, 0, 1024, 600);
            Name = "FormSc1";
            Text = "Scoreboard";
            ControlBox = false;
            BackColor = Color.Black;
            ForeColor = Color.White;
            ClientSize = new Size(1024, 600);
            ResumeLayout(false);
            Load += FormSc1_Load;
            timer1.Tick += timer1_Tick;
            btnEndEdit.Click += btnEndEdit_Click;
        }

        Button Slot(Button button, int x, string text, System.EventHandler click)
        {
            button.BackColor = Color.LightGray;
            button.Click += click;
            return Put(button, panel23, x, 36, 78, 26, text);
        }

        /// <summary>
        /// A movable part of the display: a panel holding, first, its small move button, hidden
        /// until the redesign shows it.
        /// </summary>
        Panel Movable(string name, int x, int y, int width, int height)
        {
            Panel panel = Put(new Panel { Name = name }, this, x, y, width, height);
            Button move = Put(new Button { Visible = false, BackColor = Color.Gold, Cursor = Cursors.SizeAll }, panel, 0, 0, 22, 22, "+");
            move.MouseDown += moveButton_MouseDown;
            move.MouseMove += moveButton_MouseMove;
            return panel;
        }
    }
}
