/*
 * Runs the update check and the live upload against the services named by SOLNEVAN_FEED and
 * SOLNEVAN_UPLOADS. A test either writes the feed file, lets the control panel read it and checks
 * the messages, the update button and Form10, or polls the upload output for the match line. Both
 * the About tab's check and the check made at start compare the feed's version with the one shown
 * on the About tab.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolneVan.AutoVersioning;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>
    /// The update feed and the live upload, against the stand-ins in stubs/ that .ci/run starts:
    /// SOLNEVAN_FEED names the folder the feed is served from, SOLNEVAN_UPLOADS the receiver's output.
    /// </summary>
    public class VendorStandInTests
    {
        /// <summary>
        /// Writes versionsoccer.xml in the feed folder with the given version and a fixed message,
        /// replacing any earlier content.
        /// </summary>
        static void Feed(string version)
        {
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("SOLNEVAN_FEED"), "versionsoccer.xml"),
                "<soccer><version>" + version + "</version><message>Faster clock.</message></soccer>");
        }

        /// <summary>The version the control panel shows on its About tab, "ver." and its ProductVersion.</summary>
        static string Version(FormSc3 f)
        {
            // Substring(4) drops the four characters of "ver." and leaves the version string.
            return Get<Label>(f, "label79").Text.Substring(4);
        }

        [Fact]
        public void TheAboutTabsCheckTellsWhetherTheFeedsVersionIsThisOne()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                Feed(Version(f));
                // A matching version gives the latest version message and 9.9.9 gives the new
                // version message; both end with the feed's message.
                Assert.Equal(new[] { "You have the latest version.\n\nFaster clock." }, Answer(DialogResult.OK, () => Click(f, "button143")));
                Feed("9.9.9");
                Assert.Equal(new[] { "A new version is available.\n\nFaster clock." }, Answer(DialogResult.OK, () => Click(f, "button143")));
            });
        }

        [Fact]
        public void TheStartsCheckShowsTheUpdateButtonThatOpensTheUpdateWindow()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                // The feed is written before the next Start because the check made at start reads
                // it then.
                Feed(Version(f));
                f.Dispose();
                f = Start();
                Assert.False(Shown(Get<Button>(f, "btnUpdate")));
                Assert.Equal("The app is up to date.", Get<Label>(f, "lblAppUpToDate").Text);
                f.Dispose();

                Feed("9.9.9");
                f = Start();
                Assert.True(Shown(Get<Button>(f, "btnUpdate")));
                Assert.Equal("A new version is available.", Get<Label>(f, "lblAppUpToDate").Text);
                Click(f, "btnUpdate");
                // Pump gives the update window time to open.
                Pump(300);
                Form10 update = Application.OpenForms.OfType<Form10>().Single();
                Assert.Contains("9.9.9", update.lblVersion.Text);
                Assert.Equal("Faster clock.", update.lblMessage.Text);
            });
        }

        [Fact]
        public void TheLiveUploadReachesTheReceiverWithTheMatch()
        {
            Run(() =>
            {
                FormSc3 f = Start();
                f.txtHome.Text = "Lions";
                Click(f, "button18");
                Get<CheckBox>(f, "chkActivateWEBService").Checked = true;
                Click(f, "btnStartWEBService");
                // The upload line for this panel starts with domain= and the value in textBox1,
                // followed by a tab.
                string id = "domain=" + Get<TextBox>(f, "textBox1").Text;
                Call(f, "timer7_webServiceReg_Tick", null, EventArgs.Empty);
                string upload = null;
                for (DateTime end = DateTime.Now.AddSeconds(15); upload == null && DateTime.Now < end; Pump(100))
                {
                    // The output is reopened on each pass with FileShare.ReadWrite so the receiver
                    // can keep writing; the loop pumps 100 ms between tries and gives up after 15
                    // seconds.
                    using (StreamReader r = new StreamReader(new FileStream(Environment.GetEnvironmentVariable("SOLNEVAN_UPLOADS"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        upload = r.ReadToEnd().Split('\n').FirstOrDefault(l => l.StartsWith(id + "\t"));
                }
                Assert.NotNull(upload);
                // The first two fields are skipped, and the next seven carry the names, clock,
                // scores 3 and 0, extra time and period.
                Assert.Equal(new[] { "a2=Lions", "a3=Away", "a4=00:00", "a5=3", "a6=0", "a7=+00:00", "a8=1" }, upload.Split('\t').Skip(2).Take(7));
            });
        }
    }
}
