/*
 * Checks the separate panel FormSc4 that chkSeparatePanel1 opens. When it opens, it copies names,
 * scores, clock, period and pictures from the control panel, and afterwards it keeps following
 * them. It maximises and restores through the control panel's buttons and can be closed from
 * either side. The max and min buttons on FormSc3 are enabled only while FormSc4 is open.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The separate panel, FormSc4, opened from the Additional tab.</summary>
    public class PanelTests
    {
        [Fact]
        public void ThePanelOpensWithEverythingCopiedAndFollowsTheMatch()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), Picture(Color.Red), DialogResult.Cancel, () => Click(f, "btnPictureSelectHome"));
                f.txtHome.Text = "Lions";
                Click(f, "button18");
                f.chkSeparatePanel1.Checked = true;
                // Once the check box opens the panel, it is looked up by form name among the open
                // forms.
                FormSc4 panel = (FormSc4)Application.OpenForms["FormSc4"];
                Assert.True(Small(panel));
                Assert.True(f.btnSeparete1Max.Enabled && f.btnSeparete1Min.Enabled);
                Assert.True(panel.pnlRegister.Visible);
                // The home score of 3 comes from button18, and the clock starts at 00:00 in period
                // 1.
                Assert.Equal(new[] { "Lions", "Away", "3", "0", "00:00", "1", "PERIOD" }, new[] { panel.lblHome.Text, panel.lblAway.Text, panel.lblHomeScore.Text, panel.lblAwayScore.Text, panel.lblClock.Text, panel.lblPeriod.Text, panel.lblPeriodLabel.Text });
                Assert.Equal(0xFF0000, Pixel(panel.pictureHome.Image));

                f.txtAway.Text = "Tigers";
                // button23 gives the away side 3.
                Click(f, "button23");
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                // Worked case: one tick takes 47:00 to 47:01; later, 91:00 becomes 91:01, past 90
                // minutes, so lblClockEx shows +01:01.
                Set(f, "timeExt", "47:00");
                Call(f, "mmTimer_Tick", null, System.EventArgs.Empty);
                Assert.Equal(new[] { "Tigers", "3", "47:01", "2" }, new[] { panel.lblAway.Text, panel.lblAwayScore.Text, panel.lblClock.Text, panel.lblPeriod.Text });
                Set(f, "timeExt", "91:00");
                Call(f, "mmTimer_Tick", null, System.EventArgs.Empty);
                Assert.True(panel.lblClockEx.Visible);
                Assert.Equal("+01:01", panel.lblClockEx.Text);
            });
        }

        [Fact]
        public void ThePanelMaximisesRestoresAndClosesBothWays()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                f.chkSeparatePanel1.Checked = true;
                FormSc4 panel = (FormSc4)Application.OpenForms["FormSc4"];
                Click(f.btnSeparete1Max);
                Assert.True(FullScreen(panel));
                // Full screen hides panel27.
                Assert.False(panel.panel27.Visible);
                Click(f.btnSeparete1Min);
                Assert.Equal(FormWindowState.Normal, panel.WindowState);
                Assert.True(Small(panel));
                // Unchecking the box closes the panel and disables its buttons.
                f.chkSeparatePanel1.Checked = false;
                Assert.Null(Application.OpenForms["FormSc4"]);
                Assert.False(f.btnSeparete1Max.Enabled || f.btnSeparete1Min.Enabled);

                f.chkSeparatePanel1.Checked = true;
                panel = (FormSc4)Application.OpenForms["FormSc4"];
                int closed = 0;
                // Closing the panel itself must raise FormClosed exactly once, clear the check box
                // and disable the buttons; Pump lets the close be processed before the checks.
                panel.FormClosed += (s, e) => closed++;
                panel.Close();
                Pump(200);
                Assert.Equal(1, closed);
                Assert.Null(Application.OpenForms["FormSc4"]);
                Assert.False(f.chkSeparatePanel1.Checked);
                Assert.False(f.btnSeparete1Max.Enabled || f.btnSeparete1Min.Enabled);
            });
        }
    }
}
