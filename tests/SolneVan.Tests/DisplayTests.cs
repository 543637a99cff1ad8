/*
 * Drives the control panel FormSc3 and checks the audience display FormSc1 that it opens: names,
 * scores, clock, period, fonts, pictures, stoppage time, penalty marks and the movable layout.
 * Each test starts a panel inside Run and opens the display through Open. It then changes the
 * panel by setting controls, clicking named buttons or calling handlers such as mmTimer_Tick, and
 * asserts that the display already shows the change with no further step. Dialogs raised by a
 * click are answered through Answer, and file choices through Choose.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The audience display, FormSc1, as the control panel opens and drives it.</summary>
    public class DisplayTests
    {
        /// <summary>
        /// The first Next click opens the display, which is then looked up by form name among the
        /// open forms; later Next clicks toggle full screen instead, so this only opens a display
        /// when none is open.
        /// </summary>
        static FormSc1 Open(FormSc3 f)
        {
            Click(f, "btnNext");
            return (FormSc1)Application.OpenForms["FormSc1"];
        }

        [Fact]
        public void NextOpensTheDisplayThatFollowsNamesScoresClockAndPeriod()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                f.txtHome.Text = "Lions";
                FormSc1 display = Open(f);
                // A freshly opened display is a small window with the help group showing and
                // timer1 running.
                Assert.True(Small(display));
                Assert.Equal("Lions", display.label91.Text);
                Assert.True(display.grpHelp.Visible);
                Assert.True(display.label82.Visible && display.timer1.Enabled);
                f.txtAway.Text = "Tigers";
                // By the assertion below, button19 and button21 leave home on 2 and away on 1.
                Click(f, "button19");
                Click(f, "button21");
                // Starting the new half asks for confirmation, and Yes moves the period to 2.
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                // Worked case: the tick moves 95:59 on one second to 96:00, which the display
                // shows as 90:00 with +06:00 extra time, and panel21 appears with it.
                Set(f, "timeExt", "95:59");
                Call(f, "mmTimer_Tick", null, System.EventArgs.Empty);
                // label93 and label6 both follow the away name.
                Assert.Equal(new[] { "Tigers", "Tigers", "2", "1", "90:00", "2", "+06:00" },
                    new[] { display.label93.Text, display.label6.Text, display.label2.Text, display.label3.Text, display.label1.Text, display.label55.Text, display.label92.Text });
                Assert.True(display.panel21.Visible);
            });
        }

        [Fact]
        public void TheSecondNextMakesItFullScreenWithEverythingAndTheThirdAWindowAgain()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                FormSc1 display = Open(f);
                // The chosen logo picture is red, so its pixel reads 0xFF0000 once it reaches the
                // display.
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), Picture(Color.Red), DialogResult.Cancel, () => Click(f, "btnPictureSelectLogo"));
                Get<TextBox>(f, "txtUpper").Text = "Cup Final";
                f.txtHalfTime.Text = "HALF";
                // button18 leaves the home score (label2) at 3.
                Click(f, "button18");
                // The second Next makes the display full screen, hides the help and copies the
                // upper heading, half-time text, score and default names; the button then offers
                // Window.
                Click(f, "btnNext");
                Assert.True(FullScreen(display));
                Assert.False(display.grpHelp.Visible);
                Assert.Equal(new[] { "Cup Final", "HALF", "3", "Home", "Away" }, new[] { display.upperhead.Text, display.label4.Text, display.label2.Text, display.label91.Text, display.label93.Text });
                Assert.Equal(0xFF0000, Pixel(display.pictureBox4.Image));
                Assert.Equal("Window", Get<Button>(f, "btnNext").Text);
                // The third Next returns to the small window, and the button text goes back to
                // Full Screen.
                Click(f, "btnNext");
                Assert.True(Small(display));
                Assert.Equal("Full Screen", Get<Button>(f, "btnNext").Text);
                // After the display is closed, Next opens a new one as a window again instead of
                // carrying over the full screen state.
                display.Close();
                Assert.True(Small(Open(f)));
            });
        }

        [Fact]
        public void TheFontChoiceIsSavedAndReachesTheDisplay()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                FormSc1 display = Open(f);
                // Verdana is the starting font.
                Assert.Equal("Verdana", display.label1.Font.OriginalFontName);
                // Each radio button stores its number 1 to 4 under Font/fonttype and restyles five
                // display labels at once; the last choice brings Verdana back, so the run ends on
                // the default.
                foreach (var choice in new[] { new[] { "radioButton8", "1", "Times New Roman" }, new[] { "radioButton9", "2", "Courier New" }, new[] { "radioButton22", "3", "Arial" }, new[] { "radioButton23", "4", "Verdana" } })
                {
                    Get<RadioButton>(f, choice[0]).Checked = true;
                    Assert.Equal(choice[1], SettingsIni().IniReadValue("Font", "fonttype"));
                    Assert.All(new[] { display.upperhead, display.label91, display.label2, display.label1, display.label55 }, l => Assert.Equal(choice[2], l.Font.OriginalFontName));
                }
            });
        }

        [Fact]
        public void StoppageTimeAndTheHiddenButtonsShowOnTheDisplay()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                FormSc1 display = Open(f);
                // panel11 stays hidden until the stoppage time is sent to the display.
                Assert.False(display.panel11.Visible);
                Get<NumericUpDown>(f, "numericUpDown16").Value = 3;
                // btnDisplayOnMain toggles panel11: the first click shows numericUpDown16's 3 as
                // +3, and the second click hides it again.
                Click(f, "btnDisplayOnMain");
                Assert.True(display.panel11.Visible);
                Assert.Equal("+3", display.label54.Text);
                Click(f, "btnDisplayOnMain");
                Assert.False(display.panel11.Visible);

                // chkHideButtons hides pictureBox1 and pictureBox2 on the display, and unchecking
                // it brings both back.
                Get<CheckBox>(f, "chkHideButtons").Checked = true;
                Assert.False(display.pictureBox1.Visible || display.pictureBox2.Visible);
                Get<CheckBox>(f, "chkHideButtons").Checked = false;
                Assert.True(display.pictureBox1.Visible && display.pictureBox2.Visible);
            });
        }

        [Fact]
        public void NamesAreMirroredAndSwappedWithTheirColoursAndPictures()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // A red home picture is chosen before the display opens, so its pixel can follow
                // the swap below.
                Choose(Get<OpenFileDialog>(f, "openFileDialog1"), Picture(Color.Red), DialogResult.Cancel, () => Click(f, "btnPictureSelectHome"));
                FormSc1 display = Open(f);
                f.txtHome.Text = "Lions";
                f.txtAway.BackColor = Color.Blue;
                // The home name is mirrored into the display's label91 and label5 and into the
                // panel's penalty label as soon as the text changes.
                Assert.Equal(new[] { "Lions", "Lions", "Lions" }, new[] { display.label91.Text, display.label5.Text, Get<Label>(f, "lblPenaltyHome").Text });
                // Clicking pictureBox1 swaps the names, the back colours and the pictures: the
                // blue away colour moves to home, and the red picture ends up in pictureBox10 and
                // display.pictureBox40, leaving pictureBox39 empty.
                Click(f, "pictureBox1");
                Assert.Equal(new[] { "Away", "Lions", "Lions" }, new[] { f.txtHome.Text, f.txtAway.Text, display.label93.Text });
                Assert.Equal(Color.Blue, f.txtHome.BackColor);
                Assert.Equal(0xFF0000, Pixel(f.pictureBox10.Image));
                Assert.Equal(0xFF0000, Pixel(display.pictureBox40.Image));
                Assert.Null(display.pictureBox39.Image);
            });
        }

        [Fact]
        public void ALayoutSavedInASlotComesBackFromThatSlot()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Redesigning before the display exists only shows this message.
                Assert.Equal(new[] { "Open the display with the Next button first." }, Answer(DialogResult.OK, () => Click(f, "btnRedesignMainBoard")));
                FormSc1 display = Open(f);
                Panel[] movable = Get<Panel[]>(display, "movable");
                // The movable panels start with no two bounds overlapping.
                Assert.DoesNotContain(movable, a => movable.Any(b => a != b && a.Bounds.IntersectsWith(b.Bounds)));
                // Edit mode shows panel23, sets isEditing, disables the redesign button and shows
                // the single move button inside pnlHome, while btnSave2 stays hidden until editing
                // ends.
                Click(f, "btnRedesignMainBoard");
                Assert.True(display.panel23.Visible && display.isEditing);
                Assert.False(Get<Button>(f, "btnRedesignMainBoard").Enabled);
                Button move = display.pnlHome.Controls.OfType<Button>().Single();
                Assert.True(move.Visible);
                Assert.False(display.btnSave2.Visible);
                // Worked drag: pressing at 5,5 and moving to 45,25 gives an offset of 40,20, so
                // pnlHome ends at 60,105.
                Call(move, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Call(move, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 45, 25, 0));
                Assert.Equal(new Point(60, 105), display.pnlHome.Location);
                Click(display.btnEndEdit);
                Assert.False(move.Visible || display.isEditing);
                Assert.True(Get<Button>(f, "btnRedesignMainBoard").Enabled);
                // Saving writes the location as "60,105" under Layout2 and hides panel23.
                Click(display.btnSave2);
                Assert.False(display.panel23.Visible);
                Assert.Equal("60,105", SettingsIni().IniReadValue("Layout2", "pnlHome"));

                // Out of edit mode the same drag no longer moves the panel.
                Call(move, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 45, 25, 0));
                Assert.Equal(new Point(60, 105), display.pnlHome.Location);
                display.pnlHome.Location = new Point(300, 300);
                // Loading slot 1 leaves the panel where it is, while slot 2 puts back the saved
                // 60,105.
                Click(display.btnLoad1);
                Assert.Equal(new Point(300, 300), display.pnlHome.Location);
                Click(display.btnLoad2);
                Assert.Equal(new Point(60, 105), display.pnlHome.Location);
            });
        }

        [Fact]
        public void PenaltyKicksAreMarkedOnThePanelAndTheDisplayThenResetAndClosed()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                FormSc1 display = Open(f);
                // btnPenalty shows panel3 on the control panel and grpPenalty on the display
                // together.
                Click(f, "btnPenalty");
                Assert.True(Shown(Get<Panel>(f, "panel3")) && display.grpPenalty.Visible);
                // button1, button29 and button26 mark pictureBox7, pictureBox21 and pictureBox20
                // on the panel, matching kicks H1, A1 and H10 on the display, whose PictureBox Tag
                // holds the id. The second mark has a different colour from the other two, and
                // unmarked kicks such as pictureBox9 and H2 keep no image.
                Click(f, "button1");
                Click(f, "button29");
                Click(f, "button26");
                PictureBox Kick(string id) => display.grpPenalty.Controls.OfType<PictureBox>().Single(p => (string)p.Tag == id);
                Assert.Equal(0x22AA22, Pixel(Get<PictureBox>(f, "pictureBox7").Image));
                Assert.Equal(0xCC2222, Pixel(Get<PictureBox>(f, "pictureBox21").Image));
                Assert.Equal(0x22AA22, Pixel(Get<PictureBox>(f, "pictureBox20").Image));
                Assert.Null(Get<PictureBox>(f, "pictureBox9").Image);
                Assert.Equal(new[] { 0x22AA22, 0xCC2222, 0x22AA22 }, new[] { Pixel(Kick("H1").Image), Pixel(Kick("A1").Image), Pixel(Kick("H10").Image) });
                Assert.Null(Kick("H2").Image);

                // Answering No to the reset keeps the marks, and Yes clears them on both forms.
                Answer(DialogResult.No, () => Click(f, "btnResetPenalty"));
                Assert.NotNull(Kick("H1").Image);
                Answer(DialogResult.Yes, () => Click(f, "btnResetPenalty"));
                Assert.Null(Get<PictureBox>(f, "pictureBox7").Image);
                Assert.Null(Kick("H1").Image);
                // btnClose hides both panel3 and grpPenalty.
                Click(f, "btnClose");
                Assert.False(Shown(Get<Panel>(f, "panel3")) || display.grpPenalty.Visible);
            });
        }
    }
}
