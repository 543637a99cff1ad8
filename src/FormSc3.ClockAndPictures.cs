/*
 * Runs the match clock for a scoreboard control form, mirrors its settings to the other open
 * forms, and keeps those settings in an INI file. mmTimer_Tick moves a text clock in timeExt
 * (shaped "mm:ss", or "mmm:ss" once it passes 99 minutes) up or down one second per tick. In
 * count-up mode the shown time stops at the current period's limit while label76 shows the
 * overrun. periodPlus and periodMinus move halfTime between 1 and 4 and set the new period's start
 * time and label. Key bindings in textBox30 and textBox31 start and stop the clock. FormSc1 and
 * FormSc4 are found by name in Application.OpenForms and updated inside try blocks, so a form that
 * is not open is skipped. whichPicture has to be set before openFileDialog1 is shown, because its
 * FileOk handler uses it to pick the target.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Ini;

namespace SolneVan
{
    public partial class FormSc3 : Form
    {
        /// <summary>
        /// Acts only when the button becomes checked, since CheckedChanged also fires when it is
        /// unchecked. It sets font index 2 locally, saves it under Font/fonttype, then pushes it to
        /// FormSc1 and calls fontselect there. If FormSc1 is not open, the OpenForms lookup returns
        /// null, the member access throws, and the empty catch skips the update.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton9.Checked == true)
            {
                fontIndex = 2;
                
                // Every settings write in this file builds the same path, a settings.ini in a
                // folder under the user's Personal (Documents) folder.
                IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
                iniS.IniWriteValue("Font", "fonttype", "2");
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.fontIndex = 2;
                    frm1.fontselect();
                }
                catch { }
            }
        }
        /// <summary>
        /// Keeps the four key-binding boxes (textBox30, 31, 32 and 34) filled and distinct. If any
        /// box is empty, all four go back to the defaults S, P, Z and X. Otherwise each clashing
        /// pair is reset to its own two defaults.
        /// </summary>
        private void textBox30_Leave(object sender, EventArgs e)
        {
            if (textBox30.Text == "" || textBox31.Text == "" || textBox32.Text == "" || textBox34.Text == "")
            {
                textBox30.Text = "S"; textBox31.Text = "P"; textBox32.Text = "Z"; textBox34.Text = "X";
            }
            // The pair checks run in order on the values left by earlier checks, so one reset can
            // cause a later clash. For example, with 30="A", 31="A" and 32="S", the first check
            // gives 30="S" and 31="P". The second check then sees 30==32 and sets 32="Z".
            if (textBox30.Text == textBox31.Text) { textBox30.Text = "S"; textBox31.Text = "P"; }
            if (textBox30.Text == textBox32.Text) { textBox30.Text = "S"; textBox32.Text = "Z"; }
            if (textBox30.Text == textBox34.Text) { textBox30.Text = "S"; textBox34.Text = "X"; }
            if (textBox31.Text == textBox32.Text) { textBox31.Text = "P"; textBox32.Text = "Z"; }
            if (textBox31.Text == textBox34.Text) { textBox31.Text = "P"; textBox34.Text = "X"; }
            if (textBox32.Text == textBox34.Text) { textBox32.Text = "Z"; textBox34.Text = "X"; }
        }
        /// <summary>
        /// label65 appears only when the binding is exactly one space. FormSc3_KeyUp treats that
        /// value as the Space key, because Keys.Space.ToString() gives "Space" and not " ".
        /// </summary>
        private void textBox30_TextChanged(object sender, EventArgs e)
        {
            if (textBox30.Text == " ") label65.Visible = true;
            else label65.Visible = false;
        }
        private void textBox31_TextChanged(object sender, EventArgs e)
        {
            if (textBox31.Text == " ") label66.Visible = true;
            else label66.Visible = false;
        }
        private void textBox32_TextChanged(object sender, EventArgs e)
        {
            if (textBox32.Text == " ") label67.Visible = true;
            else label67.Visible = false;
        }
        private void textBox33_TextChanged(object sender, EventArgs e)
        {

        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }
        private void button12_Click_1(object sender, EventArgs e)
        {
            
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {

        }
        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {

        }
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
            }
            catch
            {
            }
        }
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
            }
            catch
            {
            }
            }
        private void button13_Click_1(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://evvidex.com");
            }
            catch { }
        }
        /// <summary>
        /// Shows or hides the two picture boxes pictureBox1 and pictureBox2 on FormSc1 to match
        /// chkHideButtons. A missing FormSc1 is skipped by the catch.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHideButtons.Checked == true)
            {
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox1.Visible = false;
                    frm1.pictureBox2.Visible = false;
                }
                catch { }
            }
            else
            {
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox1.Visible = true;
                    frm1.pictureBox2.Visible = true;
                }
                catch { }
            }
        }
        private void button38_Click(object sender, EventArgs e)
        {
            // SoundPlayer.Play plays the embedded buzz sound without blocking, so the handler
            // returns at once.
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(SolneVan.Properties.Resources.buzz);
            player.Play();
        }
        private void button39_Click(object sender, EventArgs e)
        {
        }
        private void button40_Click(object sender, EventArgs e)
        {
        }
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        private void radioButton11_Click(object sender, EventArgs e)
        {
            
        }
        private void radioButton12_Click(object sender, EventArgs e)
        {
            
        }
        private void radioButton10_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Starts or stops mmTimer from the key bindings. All keys are ignored while isWritingTitle
        /// is set. Starting also sets period, which mmTimer_Tick needs before it changes the time.
        /// </summary>
        private void FormSc3_KeyUp(object sender, KeyEventArgs e)
        {
            if (!isWritingTitle)
            {
                // Space needs its own test because the binding box holds a literal space, and that
                // never equals the enum name "Space" compared below.
                if (e.KeyCode == Keys.Space)
                {
                    if (textBox30.Text == " ")
                    {
                        period = true;
                        mmTimer.Start();
                    }
                    if (textBox31.Text == " ")
                    {
                        mmTimer.Stop();
                    }
                }
                // Other keys match by their Keys enum name, so the default binding "S" matches the
                // S key. Start is checked before stop, and textBox30_Leave keeps the two bindings
                // different.
                if (e.KeyCode.ToString() == textBox30.Text)
                {
                    period = true;
                    mmTimer.Start();
                }
                if (e.KeyCode.ToString() == textBox31.Text)
                {
                    mmTimer.Stop();
                }

            }
        }
        private void button11_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void button11_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void textBox34_TextChanged(object sender, EventArgs e)
        {
            if (textBox34.Text == " ") label73.Visible = true;
            else label73.Visible = false;
        }
        private void button41_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void button41_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {
        }
        private void pictureBox9_MouseLeave(object sender, EventArgs e)
        {
        }
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void button42_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When registration is set, choosing tabRegister sends the user back to tabControl.
        /// Because that redirect comes first, the second check then sees tabControl, so
        /// getRegistrationCode runs only while registration is false.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (registration)
            {
                if (tabControl1.SelectedTab == tabRegister)
                {
                    tabControl1.SelectedTab = tabControl;
                }
            }
            if (tabControl1.SelectedTab == tabRegister)
            {
                getRegistrationCode();
            }
        }
        private void button44_Click(object sender, EventArgs e)
        {

        }
        private void button45_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Does something only when timer mode (radioShowTimer) is selected and period has been set
        /// by a start key. Each tick moves timeExt one second and writes it to label1. Any parse
        /// failure inside the try ends the tick with no further change.
        /// </summary>
        private void mmTimer_Tick(object sender, EventArgs e)
        {
            if (radioShowTimer.Checked)
            {
                if (period)
                {
                    if (radioCountUp.Checked)
                    {
                        // Count Up
                        try
                        {
                            // Length 5 means "mm:ss", with minutes at 0–1 and seconds at 3–4. Any
                            // other length is read as "mmm:ss", with minutes at 0–2 and seconds at
                            // 4–5.
                            if (timeExt.Length == 5)
                            {
                                // Second 59 rolls over to the next minute. "09:59" is handled on
                                // its own because prefixing "0" to 10 would give "010:00". "05:59"
                                // becomes "0"+6 = "06:00", and "45:59" becomes "46:00". "99:59"
                                // becomes "100:00", so later ticks take the three-digit branch.
                                if (timeExt.Substring(3, 2).ToString() == "59")
                                {
                                    if (timeExt.Substring(0, 2).ToString() == "09")
                                    {
                                        timeExt = "10" + ":" + "00";
                                    }
                                    else
                                        if (timeExt.Substring(0, 1).ToString() == "0")
                                    {
                                        timeExt = "0" + (Convert.ToInt32(timeExt.Substring(0, 2)) + 1) + ":" + "00";
                                    }
                                    else
                                    {
                                        timeExt = (Convert.ToInt32(timeExt.Substring(0, 2)) + 1) + ":" + "00";
                                    }
                                }
                                else
                                {
                                    // Same zero-padding rule for seconds. "12:09" is special-cased
                                    // to "12:10", "12:03" becomes "12:0"+4 = "12:04", and "12:34"
                                    // becomes "12:35".
                                    if (timeExt.Substring(3, 2).ToString() == "09")
                                    {
                                        timeExt = timeExt.Substring(0, 2) + ":" + "10";
                                    }
                                    else
                                        if (timeExt.Substring(3, 1).ToString() == "0")
                                    {
                                        timeExt = timeExt.Substring(0, 2) + ":" + "0" + (Convert.ToInt32(timeExt.Substring(3, 2)) + 1).ToString();
                                    }
                                    else
                                    {
                                        timeExt = timeExt.Substring(0, 2) + ":" + (Convert.ToInt32(timeExt.Substring(3, 2)) + 1).ToString();
                                    }
                                }

                            }
                            else
                            {
                                // Three-digit minutes: "100:59" becomes "101:00", "100:09" becomes
                                // "100:10", "100:05" becomes "100:06", and "100:34" becomes
                                // "100:35".
                                if (timeExt.Substring(4, 2).ToString() == "59")
                                {
                                    timeExt = (Convert.ToInt32(timeExt.Substring(0, 3)) + 1).ToString() + ":" + "00";
                                }
                                else
                                {
                                    if (timeExt.Substring(4, 2).ToString() == "09")
                                    {
                                        timeExt = timeExt.Substring(0, 3) + ":" + "10";
                                    }
                                    else
                                        if (timeExt.Substring(4, 1).ToString() == "0")
                                    {
                                        timeExt = timeExt.Substring(0, 3) + ":" + "0" + (Convert.ToInt32(timeExt.Substring(4, 2)) + 1).ToString();
                                    }
                                    else
                                    {
                                        timeExt = timeExt.Substring(0, 3) + ":" + (Convert.ToInt32(timeExt.Substring(4, 2)) + 1).ToString();
                                    }
                                }
                            }

                            // The new time is shown first. The period checks below may replace it
                            // with the period limit.
                            label1.Text = timeExt;

                            // Number of minute digits to read from timeExt: 2 for "mm:ss" and 3
                            // for "mmm:ss", so a period still stops once the count passes 99:59.
                            int minuteDigits = timeExt.Length - 3;

                            // textBox68 "1" is the first period, capped by numericUpDown14. Once
                            // the minutes reach the cap, label1 stays at "cap:00" while timeExt
                            // keeps counting, and label76 shows how far past the cap it is.
                            if (textBox68.Text == "1")
                            {
                                // Het eerste deel is aan het aflopen
                                if (Convert.ToInt32(timeExt.Substring(0, minuteDigits)) >= Convert.ToInt32(numericUpDown14.Value.ToString()))
                                {
                                    // Tijd is maximaal bereikt. Stop het deel op maxtijd
                                    if (numericUpDown14.Value.ToString().Length == 1)
                                        label1.Text = "0" + numericUpDown14.Value.ToString() + ":" + "00";
                                    else
                                        label1.Text = numericUpDown14.Value.ToString() + ":" + "00";

                                    // Bepaal met hoeveel de tijd is overschreden
                                    if (timeExt.Length == 5)
                                    {
                                        // Overrun example: cap 45 and timeExt "46:12" give differ
                                        // 1, padded to "01", so label76 reads "+01:12". At exactly
                                        // "45:00" it reads "+00:00".
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 2)) - Convert.ToInt32(numericUpDown14.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(3, 2);
                                    }
                                    else
                                    {
                                        // Three-digit example: cap 90 and timeExt "105:30" give
                                        // differ 15, so label76 reads "+15:30".
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 3)) - Convert.ToInt32(numericUpDown14.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(4, 2);
                                    }
                                }
                            }
                            // Second period, capped by numericUpDown15. periodPlus starts this
                            // period at the first period's length, so the count carries on from
                            // there. For example, a 45 to 90 setup starts at "45:00".
                            if (textBox68.Text == "2")
                            {
                                // Het tweede deel is aan het aflopen
                                if (Convert.ToInt32(timeExt.Substring(0, minuteDigits)) >= Convert.ToInt32(numericUpDown15.Value.ToString()))
                                {
                                    // Tijd is maximaal bereikt. Stop het deel op maxtijd
                                    if (numericUpDown15.Value.ToString().Length == 1)
                                        label1.Text = "0" + numericUpDown15.Value.ToString() + ":" + "00";
                                    else
                                        label1.Text = numericUpDown15.Value.ToString() + ":" + "00";

                                    // Bepaal met hoeveel de tijd is overschreden
                                    if (timeExt.Length == 5)
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 2)) - Convert.ToInt32(numericUpDown15.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(3, 2);
                                    }
                                    else
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 3)) - Convert.ToInt32(numericUpDown15.Value.ToString())).ToString();
                                        
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(4, 2);
                                    }
                                }
                            }
                            // The extra-time periods are chosen by halfTime and not by textBox68,
                            // because periodPlus puts the txtExtraTimeAp prefix in front of their
                            // labels. halfTime 3 is capped by numericUpDown17.
                            if (halfTime == 3)
                            {
                                // Het eerste extratime deel is aan het aflopen
                                if (Convert.ToInt32(timeExt.Substring(0, minuteDigits)) >= Convert.ToInt32(numericUpDown17.Value.ToString()))
                                {
                                    // Tijd is maximaal bereikt. Stop het deel op maxtijd
                                    if (numericUpDown17.Value.ToString().Length == 1)
                                        label1.Text = "0" + numericUpDown17.Value.ToString() + ":" + "00";
                                    else
                                        label1.Text = numericUpDown17.Value.ToString() + ":" + "00";

                                    // Bepaal met hoeveel de tijd is overschreden
                                    if (timeExt.Length == 5)
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 2)) - Convert.ToInt32(numericUpDown17.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(3, 2);
                                    }
                                    else
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 3)) - Convert.ToInt32(numericUpDown17.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(4, 2);
                                    }
                                }
                            }
                            // Second extra-time period (halfTime 4), capped by numericUpDown18,
                            // using the same display and overrun rules.
                            if (halfTime == 4)
                            {
                                // Het tweede extratime deel is aan het aflopen
                                if (Convert.ToInt32(timeExt.Substring(0, minuteDigits)) >= Convert.ToInt32(numericUpDown18.Value.ToString()))
                                {
                                    // Tijd is maximaal bereikt. Stop het deel op maxtijd
                                    if (numericUpDown18.Value.ToString().Length == 1)
                                        label1.Text = "0" + numericUpDown18.Value.ToString() + ":" + "00";
                                    else
                                        label1.Text = numericUpDown18.Value.ToString() + ":" + "00";

                                    // Bepaal met hoeveel de tijd is overschreden
                                    if (timeExt.Length == 5)
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 2)) - Convert.ToInt32(numericUpDown18.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(3, 2);
                                    }
                                    else
                                    {
                                        string differ = (Convert.ToInt32(timeExt.Substring(0, 3)) - Convert.ToInt32(numericUpDown18.Value.ToString())).ToString();
                                        if (differ.Length == 1) differ = "0" + differ;
                                        label76.Text = "+" + differ + ":" + timeExt.Substring(4, 2);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // Count Down
                        try
                        {
                            // At "00:01" the timer is stopped, but this tick still counts down.
                            // "00:01" goes through the "0"-prefix branch and becomes "00:00", so
                            // the display ends at zero. Only the "mm:ss" layout is handled here.
                            if (timeExt == "00:01")
                            {
                                mmTimer.Stop();
                            }
                            // Second 00 borrows a minute. "10:00" is special-cased to "09:59",
                            // "05:00" becomes "0"+4 = "04:59", and "25:00" becomes "24:59".
                            if (timeExt.Substring(3, 2).ToString() == "00")
                            {
                                if (timeExt.Substring(0, 2).ToString() == "10")
                                {
                                    timeExt = "09" + ":" + "59";
                                }
                                else
                                    if (timeExt.Substring(0, 1).ToString() == "0")
                                {
                                    timeExt = "0" + (Convert.ToInt32(timeExt.Substring(0, 2)) - 1) + ":" + "59";
                                }
                                else
                                {
                                    timeExt = (Convert.ToInt32(timeExt.Substring(0, 2)) - 1) + ":" + "59";
                                }
                            }
                            else
                            {
                                // "12:10" becomes "12:09" by the special case, "12:05" becomes
                                // "12:0"+4 = "12:04", and "12:35" becomes "12:34".
                                if (timeExt.Substring(3, 2).ToString() == "10")
                                {
                                    timeExt = timeExt.Substring(0, 2) + ":" + "09";
                                }
                                else
                                    if (timeExt.Substring(3, 1).ToString() == "0")
                                {
                                    timeExt = timeExt.Substring(0, 2) + ":" + "0" + (Convert.ToInt32(timeExt.Substring(3, 2)) - 1).ToString();
                                }
                                else
                                {
                                    timeExt = timeExt.Substring(0, 2) + ":" + (Convert.ToInt32(timeExt.Substring(3, 2)) - 1).ToString();
                                }
                            }
                            label1.Text = timeExt;
                        }
                        catch { }
                    }
                }
            }
    }
        /// <summary>
        /// Turning the slide on saves the typed header in UpperHead and adds five spaces as a gap
        /// between repeats. It then locks the box and starts timer5. Turning it off restores the
        /// saved text exactly, without the padding.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSlide.Checked)
            {
                UpperHead = txtUpper.Text;
                txtUpper.Text = txtUpper.Text + "     ";
                txtUpper.Enabled = false;
                timer5.Start();
            }
            else
            {
                txtUpper.Text = UpperHead;
                txtUpper.Enabled = true;
                timer5.Stop();
            }
        }
        /// <summary>
        /// Rotates the text one character to the left on each tick, so "AB   " becomes "B   A". The
        /// padding added when sliding starts means the text has characters for Substring(0, 1) to
        /// take.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            txtUpper.Text = txtUpper.Text.Substring(1, txtUpper.Text.Length - 1) + txtUpper.Text.Substring(0, 1);
        }
        /// <summary>
        /// Moves to the next period. The clock starts at the previous period's limit, for example
        /// numericUpDown14 = 45 gives "45:00" and 5 gives "05:00". halfTime moves 1→2→3→4. At
        /// halfTime 4 the time and label stay the same, but the overrun still resets and the timer
        /// still stops.
        /// </summary>
        private void periodPlus()
        {
            if (halfTime == 1)
            {
                if (numericUpDown14.Value.ToString().Length == 1)
                    label1.Text = "0" + numericUpDown14.Value.ToString() + ":" + "00";
                else
                    label1.Text = numericUpDown14.Value.ToString() + ":" + "00";
                timeExt = label1.Text;
                textBox68.Text = "2";
                halfTime = 2;
            }
            else
                if (halfTime == 2)
            {
                if (numericUpDown15.Value.ToString().Length == 1)
                    label1.Text = "0" + numericUpDown15.Value.ToString() + ":" + "00";
                else
                    label1.Text = numericUpDown15.Value.ToString() + ":" + "00";
                timeExt = label1.Text;
                // Extra-time labels are the txtExtraTimeAp text followed by "1" or "2". The change
                // raises textBox68_TextChanged, which copies the label to the other forms.
                textBox68.Text = txtExtraTimeAp.Text + "1";
                halfTime = 3;
            }
            else if (halfTime == 3)
            {
                if (numericUpDown17.Value.ToString().Length == 1)
                    label1.Text = "0" + numericUpDown17.Value.ToString() + ":" + "00";
                else
                    label1.Text = numericUpDown17.Value.ToString() + ":" + "00";
                timeExt = label1.Text;
                textBox68.Text = txtExtraTimeAp.Text + "2";
                halfTime = 4;
            }
            // The overrun is cleared and the clock is stopped, so the new period waits for the
            // start key.
            label76.Text = "+00:00";
            mmTimer.Stop();

            // In count-down mode the start time comes from numCountDown instead of the period
            // limits, and the overrun label is hidden. For example, 7 gives "07:00" and 15 gives
            // "15:00".
            if(radioCountDown.Checked == true)
            {
                try
                {
                    string strCountDown = "";
                    if(numCountDown.Value.ToString().Length == 1)
                    {
                        strCountDown = "0" + numCountDown.Value.ToString();
                    }
                    else
                    {
                        strCountDown = numCountDown.Value.ToString();
                    }
                    label1.Text = strCountDown + ":00";
                    timeExt = label1.Text;
                    label76.Visible = false;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Asks for confirmation with resource strings before moving to the next period. Any answer
        /// other than Yes leaves everything unchanged.
        /// </summary>
        private void button63_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(SolneVan.Properties.Resources.M_NewPeriod, SolneVan.Properties.Resources.grpHalfTime, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                periodPlus();
            }
        }
        /// <summary>
        /// Same confirmation, but steps back one period.
        /// </summary>
        private void button48_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(SolneVan.Properties.Resources.M_NewPeriod, SolneVan.Properties.Resources.grpHalfTime, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
            periodMinus();
            }
        }
        /// <summary>
        /// Reverses periodPlus. From 2 the clock goes to "00:00" with label "1". From 3 it goes to
        /// the first period's limit with label "2". From 4 it goes to the second period's limit
        /// with the extra-time "1" label. At halfTime 1 only the reset and stop below happen.
        /// </summary>
        private void periodMinus()
        {
            if (halfTime == 2)
            {
                label1.Text = "00:00";
                timeExt = label1.Text;
                textBox68.Text = "1";
                halfTime = 1;
            }
            else
                if (halfTime == 3)
            {
                if (numericUpDown14.Value.ToString().Length == 1)
                    label1.Text = "0" + numericUpDown14.Value.ToString() + ":" + "00";
                else
                    label1.Text = numericUpDown14.Value.ToString() + ":" + "00";
                timeExt = label1.Text;
                textBox68.Text = "2";
                halfTime = 2;
            }
            else if (halfTime == 4)
            {
                if (numericUpDown15.Value.ToString().Length == 1)
                    label1.Text = "0" + numericUpDown15.Value.ToString() + ":" + "00";
                else
                    label1.Text = numericUpDown15.Value.ToString() + ":" + "00";
                timeExt = label1.Text;
                textBox68.Text = txtExtraTimeAp.Text + "1";
                halfTime = 3;
            }
            label76.Text = "+00:00";
            mmTimer.Stop();

            // Count-down mode again replaces the start time with numCountDown minutes, so going
            // back a period restarts the countdown in full.
            if (radioCountDown.Checked == true)
            {
                try
                {
                    string strCountDown = "";
                    if (numCountDown.Value.ToString().Length == 1)
                    {
                        strCountDown = "0" + numCountDown.Value.ToString();
                    }
                    else
                    {
                        strCountDown = numCountDown.Value.ToString();
                    }
                    label1.Text = strCountDown + ":00";
                    timeExt = label1.Text;
                    label76.Visible = false;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies the period label to FormSc1.label55 and FormSc4.lblPeriod. The two try blocks are
        /// separate, so a missing FormSc1 does not stop the FormSc4 update.
        /// </summary>
        private void textBox68_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.label55.Text = textBox68.Text;
            }
            catch { }
            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.lblPeriod.Text = textBox68.Text;
            }
            catch { }
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox55_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox56_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox57_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox58_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox61_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox60_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox59_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox64_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox63_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox62_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox67_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox66_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox65_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When the process is not running in the Administrator role, it relaunches itself elevated
        /// and exits only if that launch started. If it is already elevated, nothing happens.
        /// </summary>
        private void button74_Click(object sender, EventArgs e)
        {
            var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            bool isElevated = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            if (!isElevated)
            {
                if (RunElevated(Application.ExecutablePath))
                {
                    this.Close();
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// The "runas" verb asks the shell to start the file elevated. If the user declines the
        /// prompt, Process.Start throws Win32Exception, so the result is false and the caller keeps
        /// running.
        /// </summary>
        private static bool RunElevated(string fileName)
        {
            var info = new ProcessStartInfo();
            info.Verb = "runas";
            info.FileName = fileName;
            try
            {
                Process.Start(info);
                return true;
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// In system-clock mode, label1 shows the current time in the culture's short time format.
        /// In the other modes label1 is left to mmTimer_Tick and the period methods.
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            if(radioSystemClock.Checked == true)
            {
                label1.Text = DateTime.Now.ToShortTimeString();
            }
        }
        /// <summary>
        /// Saves the clock mode under ClockView/show as "0" for timer, "1" for system clock and "2"
        /// for disabled. The value comes from whichever radio is checked at the moment. FormSc1's
        /// clock panel (panel4) is hidden only when the clock is disabled.
        /// </summary>
        private void radioButton21_CheckedChanged(object sender, EventArgs e)
        {
            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            if (radioShowTimer.Checked) iniS.IniWriteValue("ClockView", "show", "0");
            if (radioSystemClock.Checked) iniS.IniWriteValue("ClockView", "show", "1");
            if (radioDisableClock.Checked) iniS.IniWriteValue("ClockView", "show", "2");

            if (radioDisableClock.Checked)
            {
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.panel4.Visible = false;
                }
                catch { }
            }
            else
            {
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.panel4.Visible = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Picks the home picture as the target before showing the dialog. openFileDialog1_FileOk
        /// reads whichPicture to decide where the chosen file goes.
        /// </summary>
        private void button71_Click(object sender, EventArgs e)
        {
            whichPicture = 1;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Picks the away picture as the target.
        /// </summary>
        private void button73_Click(object sender, EventArgs e)
        {
            whichPicture = 2;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Picks the logo as the target.
        /// </summary>
        private void btnPictureSelectLogo_Click(object sender, EventArgs e)
        {
            whichPicture = 3;
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// FileOk runs only after the user confirms a file. For home and away, the preview and the
        /// scoreboard picture share one Image instance, the path is saved, and the image is pushed
        /// to FormSc1 and FormSc4. The logo goes to FormSc1 only. For the background (4) the load
        /// is inside the try, so an unreadable file skips both the save and the push.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            if (whichPicture == 1)
            {
                pictureBox14.Image = Image.FromFile(openFileDialog1.FileName.ToString());
                pictureBox8.Image = pictureBox14.Image;
                iniS.IniWriteValue("Pictures", "Home", openFileDialog1.FileName.ToString());
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox39.Image = pictureBox14.Image;
                }
                catch { }
                try
                {
                    FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                    frm4.pictureHome.Image = pictureBox14.Image;
                }
                catch { }
            }
            else if (whichPicture == 2)
            {
                pictureBox15.Image = Image.FromFile(openFileDialog1.FileName.ToString());
                pictureBox10.Image = pictureBox15.Image;
                iniS.IniWriteValue("Pictures", "Away", openFileDialog1.FileName.ToString());
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox40.Image = pictureBox15.Image;
                }
                catch { }
                try
                {
                    FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                    frm4.pictureAway.Image = pictureBox15.Image;
                }
                catch { }
            }
            else if (whichPicture == 3)
            {
                pictureBox6.Image = Image.FromFile(openFileDialog1.FileName.ToString());
                iniS.IniWriteValue("Pictures", "Logo", openFileDialog1.FileName.ToString());
                try
                {
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBox4.Image = pictureBox6.Image;
                }
                catch { }
            }
            else if(whichPicture == 4)
            {
                // Background image
                try
                {
                    pictureBox32.Image = Image.FromFile(openFileDialog1.FileName.ToString());
                    iniS.IniWriteValue("Pictures", "Background", openFileDialog1.FileName.ToString());
                    FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                    frm1.pictureBackground.Image = pictureBox32.Image;
                }
                catch { }
            }
        }

        private void button92_Click(object sender, EventArgs e)
        {
            // The colour is read whatever button closed the dialog, so cancelling applies and
            // saves the dialog's current Color again. It is stored as a signed ARGB integer, so
            // opaque red is saved as "-65536".
            colorDialog1.ShowDialog();
            panel14.BackColor = colorDialog1.Color;
            txtHome.BackColor = colorDialog1.Color;

            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            iniS.IniWriteValue("Pictures", "Home Color", panel14.BackColor.ToArgb().ToString());
        }

        private void button91_Click(object sender, EventArgs e)
        {
            // Same colour flow for the away side: panel15 and txtAway change, and the value is
            // stored under "Away Color".
            colorDialog1.ShowDialog();
            panel15.BackColor = colorDialog1.Color;
            txtAway.BackColor = colorDialog1.Color;

            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            iniS.IniWriteValue("Pictures", "Away Color", panel15.BackColor.ToArgb().ToString());

        }

        /// <summary>
        /// Does a full reset of the pictures, then also clears the logo setting and puts the
        /// default icon back on FormSc1's logo. ResetPictures resets the logo preview but leaves
        /// the Logo key unchanged.
        /// </summary>
        private void button72_Click(object sender, EventArgs e)
        {
            ResetPictures();
            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            iniS.IniWriteValue("Pictures", "Logo", "");
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.pictureBox4.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            }
            catch
            { }
        }
        /// <summary>
        /// Puts the default icon in every team preview, clears the team colours (transparent
        /// panels, yellow name boxes) and removes the background. It blanks the matching INI keys
        /// and pushes the same defaults to FormSc1 and FormSc4 when they are open.
        /// </summary>
        private void ResetPictures()
        {
            pictureBox14.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            pictureBox15.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            pictureBox8.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            pictureBox10.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            pictureBox6.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            panel14.BackColor = Color.Transparent;
            panel15.BackColor = Color.Transparent;
            txtHome.BackColor = Color.Yellow;
            txtAway.BackColor = Color.Yellow;

            IniFile iniS = new IniFile(Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Evvidex Soccer Scoreboard\\settings.ini");
            iniS.IniWriteValue("Pictures", "Home", "");
            iniS.IniWriteValue("Pictures", "Away", "");
            iniS.IniWriteValue("Pictures", "Home Color", "");
            iniS.IniWriteValue("Pictures", "Away Color", "");
            pictureBox32.Image = null;
            iniS.IniWriteValue("Pictures", "Background", "");
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                frm1.pictureBox39.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
                frm1.pictureBox40.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
                frm1.pictureBackground.Image = null;
            }
            catch { }
            try
            {
                FormSc4 frm4 = (FormSc4)Application.OpenForms["FormSc4"];
                frm4.pictureHome.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
                frm4.pictureAway.Image = SolneVan.Properties.Resources.iconfinder_footbal_994000;
            }
            catch { }

        }

        /// <summary>
        /// Swaps the home and away names, name colours and preview pictures on this form, and the
        /// team pictures on FormSc1, each through a temporary variable. The settings file,
        /// pictureBox14/15, the panel colours and FormSc4 keep their sides.
        /// </summary>
        private void button64_Click(object sender, EventArgs e)
        {
            string s = txtHome.Text;
            txtHome.Text = txtAway.Text;
            txtAway.Text = s;
            Color c = txtHome.BackColor;
            txtHome.BackColor = txtAway.BackColor;
            txtAway.BackColor = c;
            Image i = pictureBox8.Image;
            pictureBox8.Image = pictureBox10.Image;
            pictureBox10.Image = i;
            try
            {
                FormSc1 frm1 = (FormSc1)Application.OpenForms["FormSc1"];
                i = frm1.pictureBox39.Image;
                frm1.pictureBox39.Image = frm1.pictureBox40.Image;
                frm1.pictureBox40.Image = i;
            }
            catch { } 
        }
    }

}
