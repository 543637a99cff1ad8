/*
 * Drives FormSc3's clock one step at a time. Each step writes the private timeExt text and calls
 * mmTimer_Tick by name, so every case checks a single transition without waiting on a real timer.
 * The shown time is then read from label1, and the added time from label76. Period limits, the
 * count-down and the system-clock and hidden-clock modes are set through the panel's own controls.
 * Only the count-down stop lets the running timer fire, through Pump.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The clock's rules: the mm:ss and mmm:ss steps, the period limits with the added
    /// time, the count-down and the clock modes.</summary>
    public class ClockRulesTests
    {
        /// <summary>
        /// Seeds the clock with an mm:ss or mmm:ss text and fires one tick. It returns what label1
        /// then shows, so a held clock and a stepped clock are told apart by the returned text.
        /// </summary>
        static string Tick(FormSc3 f, string from)
        {
            Set(f, "timeExt", from);
            Call(f, "mmTimer_Tick", null, EventArgs.Empty);
            return Get<Label>(f, "label1").Text;
        }

        [Fact]
        public void CountingUpStepsSecondsAndMinutesInBothWidths()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Assert.Equal("12:10", Tick(f, "12:09"));
                Assert.Equal("12:06", Tick(f, "12:05"));
                Assert.Equal("12:46", Tick(f, "12:45"));
                Assert.Equal("10:00", Tick(f, "09:59"));
                Assert.Equal("06:00", Tick(f, "05:59"));
                Assert.Equal("31:00", Tick(f, "30:59"));
                // Moves to the fourth period and lifts its limit, numericUpDown18, to 250 minutes.
                // The clock can then pass 99:59 and 120:59; with the default limit, 121:04 would
                // be held at 120:00 as in the next test.
                Set(f, "halfTime", 4);
                Get<TextBox>(f, "textBox68").Text = "Ex.2";
                Get<NumericUpDown>(f, "numericUpDown18").Value = 250;
                // Minutes widen to three digits: 99:59 plus one second gives 100:00. The later
                // cases show seconds and minute carries work the same at that width.
                Assert.Equal("100:00", Tick(f, "99:59"));
                Assert.Equal("121:00", Tick(f, "120:59"));
                Assert.Equal("120:10", Tick(f, "120:09"));
                Assert.Equal("120:06", Tick(f, "120:05"));
                Assert.Equal("120:46", Tick(f, "120:45"));
            });
        }

        [Fact]
        public void EachPeriodStopsAtItsLimitAndShowsTheAddedTime()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Label added = Get<Label>(f, "label76");
                // Below the 45-minute first-half limit the clock steps normally. From 47:11 it is
                // held at 45:00 and the overshoot goes to label76: 47:11 + 1 s = 47:12, and 47:12
                // − 45:00 = 02:12.
                Assert.Equal("44:59", Tick(f, "44:58"));
                Assert.Equal("+00:00", added.Text);
                Assert.Equal("45:00", Tick(f, "47:11"));
                Assert.Equal("+02:12", added.Text);
                // With the first half shortened to 5 minutes, a tick from exactly 05:00 stays at
                // 05:00 and shows one second added.
                Get<NumericUpDown>(f, "numericUpDown14").Value = 5;
                Assert.Equal("05:00", Tick(f, "05:00"));
                Assert.Equal("+00:01", added.Text);

                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("+00:00", added.Text);
                // The second half still stops at 90:00 although the first half is 5 minutes: 95:59
                // + 1 s = 96:00, which is 6 minutes over.
                Assert.Equal("90:00", Tick(f, "95:59"));
                Assert.Equal("+06:00", added.Text);
                // The added time is taken from the seeded value, not the previous one: 100:04 + 1
                // s − 90:00 = 10:05.
                Assert.Equal("90:00", Tick(f, "100:04"));
                Assert.Equal("+10:05", added.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                // Third-period limit 105: 106:30 + 1 s − 105:00 = 01:31. In the fourth period
                // 118:59 still steps, while 121:04 is held at 120:00 with +01:05.
                Assert.Equal("105:00", Tick(f, "106:30"));
                Assert.Equal("+01:31", added.Text);
                Answer(DialogResult.Yes, () => Click(f, "btnNewHalfTime"));
                Assert.Equal("119:00", Tick(f, "118:59"));
                Assert.Equal("120:00", Tick(f, "121:04"));
                Assert.Equal("+01:05", added.Text);
            });
        }

        [Fact]
        public void CountingDownStepsToZeroAndStops()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // Choosing count-down saves the mode at once and loads the count-down minutes, 45
                // here, into label1. It also hides the added-time label.
                Get<RadioButton>(f, "radioCountDown").Checked = true;
                Assert.Equal("down", SettingsIni().IniReadValue("Count", "count"));
                Assert.Equal("45:00", Get<Label>(f, "label1").Text);
                Assert.False(Shown(Get<Label>(f, "label76")));
                // Borrows run downward across seconds and minutes, as in 10:00 → 09:59 and 03:10 →
                // 03:09.
                Assert.Equal("44:59", Tick(f, "45:00"));
                Assert.Equal("09:59", Tick(f, "10:00"));
                Assert.Equal("04:59", Tick(f, "05:00"));
                Assert.Equal("03:09", Tick(f, "03:10"));
                Assert.Equal("03:04", Tick(f, "03:05"));
                Assert.Equal("03:44", Tick(f, "03:45"));
                // With the real timer running, one tick from 00:01 reaches 00:00. Further ticks
                // during Pump leave it there, so counting down stops at zero.
                Click(f, "btnStart");
                Assert.Equal("00:00", Tick(f, "00:01"));
                Pump(1500);
                Assert.Equal("00:00", Get<Label>(f, "label1").Text);

                // Back in count-up mode the added-time label shows again and the clock steps up
                // from 00:00.
                Get<RadioButton>(f, "radioCountUp").Checked = true;
                Assert.Equal("up", SettingsIni().IniReadValue("Count", "count"));
                Assert.True(Shown(Get<Label>(f, "label76")));
                Assert.Equal("00:01", Tick(f, "00:00"));
            });
        }

        [Fact]
        public void TheSystemClockShowsTheTimeAndNoClockHidesTheDisplaysClock()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // btnNext opens the display form, FormSc1, which is then found through
                // Application.OpenForms.
                Click(f, "btnNext");
                FormSc1 display = (FormSc1)Application.OpenForms["FormSc1"];
                // System-clock mode is saved as 1. timer6_Tick writes the short local time to both
                // the panel and the display, and mmTimer_Tick shows that time too instead of
                // counting on from the seeded 10:00.
                Get<RadioButton>(f, "radioSystemClock").Checked = true;
                Assert.Equal("1", SettingsIni().IniReadValue("ClockView", "show"));
                Call(f, "timer6_Tick", null, EventArgs.Empty);
                Assert.Equal(DateTime.Now.ToShortTimeString(), Get<Label>(f, "label1").Text);
                Assert.Equal(DateTime.Now.ToShortTimeString(), display.label1.Text);
                Assert.Equal(DateTime.Now.ToShortTimeString(), Tick(f, "10:00"));

                // Hidden-clock mode is saved as 2 and hides the display's panel4; timer mode,
                // saved as 0, shows it again.
                Get<RadioButton>(f, "radioDisableClock").Checked = true;
                Assert.Equal("2", SettingsIni().IniReadValue("ClockView", "show"));
                Assert.False(display.panel4.Visible);
                Get<RadioButton>(f, "radioShowTimer").Checked = true;
                Assert.Equal("0", SettingsIni().IniReadValue("ClockView", "show"));
                Assert.True(display.panel4.Visible);
            });
        }
    }
}
