using System.Drawing;
using System.Windows.Forms;
using static SolneVan.FormSc3;

namespace SolneVan
{
    partial class FormSc4
    {
        public Label lblHome, lblAway, lblHomeScore, lblAwayScore, lblClock, lblClockEx, lblPeriodLabel, lblPeriod;
        public PictureBox pictureHome, pictureAway;
        public Panel pnlRegister, panel27;

        private void InitializeComponent()
        {
            SuspendLayout();
            TableLayoutPanel grid = Put(new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4 }, this, 0, 0, 300, 240);
            foreach (float w in new[] { 30f, 40f, 30f }) grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, w));
            foreach (float h in new[] { 30f, 20f, 30f, 20f }) grid.RowStyles.Add(new RowStyle(SizeType.Percent, h));
            pictureHome = Cell(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }, grid, 0, 0, null, 0f);
            lblPeriodLabel = Cell(new Label(), grid, 1, 0, "", 10f);
            pictureAway = Cell(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }, grid, 2, 0, null, 0f);
            lblHome = Cell(new Label(), grid, 0, 1, "", 12f);
            lblPeriod = Cell(new Label(), grid, 1, 1, "1", 12f);
            lblAway = Cell(new Label(), grid, 2, 1, "", 12f);
            lblHomeScore = Cell(new Label(), grid, 0, 2, "0", 28f);
            lblClock = Cell(new Label(), grid, 1, 2, "00:00", 20f);
            lblAwayScore = Cell(new Label(), grid, 2, 2, "0", 28f);
            lblClockEx = Cell(new Label { ForeColor = Color.Orange, Visible = false }, grid, 1, 3, "+00:00", 12f);
            pnlRegister = Put(new Panel { Dock = DockStyle.Bottom, BackColor = Color.White }, this, 0, 0, 300, 22);
            Put(new Label { Dock = DockStyle.Fill, ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleCenter }, pnlRegister, 0, 0, 300, 22, "UNREGISTERED VERSION");
            panel27 = Put(new Panel { Dock = DockStyle.Top, BackColor = Color.SteelBlue }, this, 0, 0, 300, 20);
            Put(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter }, panel27, 0, 0, 300, 20, "Separate panel");
            Name = "FormSc4";
            Text = "Scoreboard panel";
            BackColor = Color.Black;
            ForeColor = Color.White;
            ClientSize = new Size(300, 300);
            ResumeLayout(false);
            FormClosing += FormSc4_FormClosing;
        }

        static T Cell<T>(T control, TableLayoutPanel grid, int column, int row, string text, float size) where T : Control
        {
            control.Dock = DockStyle.Fill;
            if (text != null) control.Text = text;
            Label label = control as Label;
            if (label != null)
            {
                label.TextAlign = ContentAlignment.MiddleCenter;
                control.Font = new Font(control.Font.FontFamily, size, FontStyle.Bold);
            }
            grid.Controls.Add(control, column, row);
            return control;
        }
    }
}
