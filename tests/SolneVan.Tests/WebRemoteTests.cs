/*
 * Starts the web remote on the control panel and sends a phone's commands to the listener on port
 * 3070, each as the PIN followed by a command code. It then checks the panel's scores, clock and
 * status. Commands with a wrong PIN change nothing, and once the remote is stopped, requests fail.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The web remote: a phone's browser talks to the listener on port 3070.</summary>
    public class WebRemoteTests
    {
        /// <summary>A phone's request, answered while the control panel keeps running.</summary>
        static string Send(string path)
        {
            // The download runs on a worker task while Pump keeps the control panel's messages
            // moving; a failed request comes out of Result as an AggregateException.
            Task<string> request = Task.Run(() => new WebClient().DownloadString("http://127.0.0.1:3070/" + path));
            while (!request.IsCompleted) Pump(20);
            return request.Result;
        }

        [Fact]
        public void CommandsWithTheRightPinActAndOthersAreRefused()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                f.txtHome.Text = "Lions";
                Click(f, "btnWebRemote");
                Assert.Equal("Stop", Get<Button>(f, "btnWebRemote").Text);
                Assert.True(Shown(Get<Panel>(f, "pnlWebRemote")));
                Assert.Matches("^PIN: [1-9]{4}$", Get<Label>(f, "lblWebRemoteKey").Text);
                Assert.Matches("^http://[0-9.]+:3070$", Get<TextBox>(f, "txtWebRemoteUrl").Text);
                // Substring(5) drops "PIN: " and leaves the four digits.
                string pin = Get<Label>(f, "lblWebRemoteKey").Text.Substring(5);
                Label home = Get<Label>(f, "label32"), away = Get<Label>(f, "label35"), clock = Get<Label>(f, "label1"), status = Get<Label>(f, "lblWebRemoteStatus");
                try
                {
                    string page = Send("");
                    Assert.Contains("Lions", page);
                    Assert.Contains(">Away<", page);
                    Assert.Equal("Check PIN on webpage", status.Text);
                    // The wrong PIN is picked to differ from the real one, since both have the
                    // valid four-digit form.
                    string other = pin == "1111" ? "2222" : "1111";
                    Send(other + "sh1");
                    Assert.Equal("0", home.Text);
                    Assert.Equal("Check PIN on webpage", status.Text);

                    // Worked trace: sh1 twice and then shc leave home on 1; sa1 three times and
                    // then sac leave away on 2; rep sets textBox68 to 2; stp3 puts 3 in
                    // numericUpDown16 and shows it; crc12c34 sets the clock to 12:34.
                    foreach (string c in new[] { "sh1", "sh1", "shc", "sa1", "sa1", "sa1", "sac", "rep", "stp3", "crc12c34" }) Send(pin + c);
                    Assert.Equal("Last transmission status: OK", status.Text);
                    Assert.Equal(new[] { "1", "2", "2", "12:34", "Hide on Main Panel" }, new[] { home.Text, away.Text, Get<TextBox>(f, "textBox68").Text, clock.Text, Get<Button>(f, "btnDisplayOnMain").Text });
                    Assert.Equal(3, Get<NumericUpDown>(f, "numericUpDown16").Value);
                    // mcs starts the clock, and mcp stops it about a second and a half later at
                    // 12:35, where it stays.
                    Send(pin + "mcs");
                    Pump(1500);
                    Send(pin + "mcp");
                    Assert.Equal("12:35", clock.Text);
                    Pump(1500);
                    Assert.Equal("12:35", clock.Text);
                    // rem lowers textBox68 to 1, and new resets the scores, the clock and the home
                    // name.
                    Send(pin + "rem");
                    Assert.Equal("1", Get<TextBox>(f, "textBox68").Text);
                    Send(pin + "new");
                    Assert.Equal(new[] { "0", "0", "00:00", "Home" }, new[] { home.Text, away.Text, clock.Text, f.txtHome.Text });
                }
                finally
                {
                    // Stopping in finally ends the listener even when an assertion fails.
                    Click(f, "btnWebRemote");
                }
                Assert.Equal("Start", Get<Button>(f, "btnWebRemote").Text);
                Assert.False(Shown(Get<Panel>(f, "pnlWebRemote")));
                Assert.Throws<AggregateException>(() => Send(pin + "sh1"));
            });
        }
    }
}
