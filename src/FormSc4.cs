using System;
using System.Windows.Forms;

namespace SolneVan
{
    /// <summary>
    /// The separate panel: a small scoreboard window that FormSc3 opens from the Additional tab
    /// and keeps in step with the match.
    /// </summary>
    public partial class FormSc4 : Form
    {
        public FormSc4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full screen, as on the display.
        /// </summary>
        protected override void OnStyleChanged(EventArgs e)
        {
            base.OnStyleChanged(e);
            FormSc1.FillScreenWhenBorderless(this);
        }

        /// <summary>
        /// The panel's own close box hands the close to the control panel's check box, which
        /// closes this window once and disables the maximise and restore buttons.
        /// </summary>
        private void FormSc4_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormSc3 f3 = (FormSc3)Application.OpenForms["FormSc3"];
            if (e.CloseReason == CloseReason.UserClosing && f3 != null && f3.chkSeparatePanel1.Checked)
            {
                e.Cancel = true;
                f3.BeginInvoke(new MethodInvoker(() => f3.chkSeparatePanel1.Checked = false));
            }
        }
    }
}
