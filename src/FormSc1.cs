using System;
using System.Drawing;
using System.Windows.Forms;
using Ini;

namespace SolneVan
{
    /// <summary>
    /// The audience display. FormSc3 opens it with the Next button and writes to its public
    /// controls; on load it takes what the control panel holds.
    /// </summary>
    public partial class FormSc1 : Form
    {
        public int fontIndex = 3;
        public bool isEditing;
        Point dragStart;

        /// <summary>
        /// Font families indexed by fontIndex. FormSc3 offers 0, 2, 3 and 5.
        /// </summary>
        static readonly string[] fonts = { "Arial", "Tahoma", "Courier New", "Verdana", "Georgia", "Times New Roman" };

        public FormSc1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full screen is borderless and maximised. A window manager that honours the disabled
        /// maximise box, or none at all, leaves the maximising undone, so the screen is filled here.
        /// </summary>
        protected override void OnStyleChanged(EventArgs e)
        {
            base.OnStyleChanged(e);
            FillScreenWhenBorderless(this);
        }

        internal static void FillScreenWhenBorderless(Form form)
        {
            // Deferred: the border change itself puts the old size back after this event.
            if (form.FormBorderStyle == FormBorderStyle.None && form.IsHandleCreated)
                form.BeginInvoke(new MethodInvoker(() => { if (form.FormBorderStyle == FormBorderStyle.None) form.Bounds = Screen.FromControl(form).Bounds; }));
        }

        private void FormSc1_Load(object sender, EventArgs e)
        {
            FormSc3 f3 = (FormSc3)Application.OpenForms["FormSc3"];
            if (f3 == null) return;
            label91.Text = f3.txtHome.Text;
            label5.Text = f3.txtHome.Text;
            label93.Text = f3.txtAway.Text;
            label6.Text = f3.txtAway.Text;
            pictureBox39.Image = f3.pictureBox14.Image;
            pictureBox40.Image = f3.pictureBox15.Image;
            pictureBox4.Image = f3.pictureBox6.Image;
            pictureBackground.Image = f3.pictureBox32.Image;
            label4.Text = f3.txtHalfTime.Text;
            panel4.Visible = !f3.radioDisableClock.Checked;
            fontIndex = f3.fontIndex;
            fontselect();
            label82.Visible = !f3.registration;
            label83.Visible = !f3.registration;
            if (!f3.registration) timer1.Start();
        }

        /// <summary>
        /// Gives the title, names, scores, clock and period the font family that fontIndex
        /// names, keeping each one's size.
        /// </summary>
        public void fontselect()
        {
            foreach (Label l in new[] { upperhead, label91, label93, label2, label3, label1, label55 })
            {
                l.Font = new Font(fonts[fontIndex], l.Font.Size, l.Font.Style);
            }
        }

        /// <summary>
        /// Keeps the unregistered notice on screen and in front.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            label82.Visible = true;
            label83.Visible = true;
            label82.BringToFront();
            label83.BringToFront();
        }

        private void moveButton_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
        }

        /// <summary>
        /// While editing, dragging a panel's move button moves the panel.
        /// </summary>
        private void moveButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (isEditing && e.Button == MouseButtons.Left)
            {
                Control panel = ((Control)sender).Parent;
                panel.Left += e.X - dragStart.X;
                panel.Top += e.Y - dragStart.Y;
            }
        }

        private void btnEndEdit_Click(object sender, EventArgs e)
        {
            foreach (Panel panel in movable) panel.Controls[0].Visible = false;
            btnEndEdit.Visible = false;
            isEditing = false;
            foreach (Button b in new[] { btnSave1, btnSave2, btnSave3, btnLoad1, btnLoad2, btnLoad3 }) b.Visible = true;
            FormSc3 f3 = (FormSc3)Application.OpenForms["FormSc3"];
            if (f3 != null)
            {
                f3.btnRedesignMainBoard.Enabled = true;
                f3.btnRedesignMainBoard.Text = Properties.Resources.btnRedesignMainBoard;
            }
        }

        static IniFile Settings()
        {
            return new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
        }

        /// <summary>
        /// Stores where every movable panel stands, as "x,y", in the slot that the button's Tag
        /// names.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            IniFile ini = Settings();
            foreach (Panel panel in movable)
            {
                ini.IniWriteValue("Layout" + ((Button)sender).Tag, panel.Name, panel.Left + "," + panel.Top);
            }
            panel23.Visible = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            IniFile ini = Settings();
            foreach (Panel panel in movable)
            {
                string[] xy = ini.IniReadValue("Layout" + ((Button)sender).Tag, panel.Name).Split(',');
                if (xy.Length == 2) panel.Location = new Point(Convert.ToInt32(xy[0]), Convert.ToInt32(xy[1]));
            }
            panel23.Visible = false;
        }
    }
}
