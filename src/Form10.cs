/*
 * Fetches an XML update feed over HTTP when the window loads and shows its first version and
 * message elements, falling back to an offline notice on any failure; the button opens the
 * vendor's site in the default browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SolneVan.AutoVersioning
{
    /// <summary>
    /// The update window: shows the version and message of the update feed that the About tab
    /// checks, with a button to the vendor's site.
    /// </summary>
    public class Form10 : Form
    {
        public Label lblVersion, lblMessage;
        public Button btnDownload;

        public Form10()
        {
            lblVersion = new Label { Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), Bounds = new Rectangle(10, 10, 380, 24) };
            lblMessage = new Label { Bounds = new Rectangle(10, 40, 380, 110) };
            btnDownload = new Button { Text = "Get the new version", Bounds = new Rectangle(10, 155, 200, 32) };
            Controls.AddRange(new Control[] { lblVersion, lblMessage, btnDownload });
            Text = "Update";
            ClientSize = new Size(400, 200);
            Load += Form10_Load;
            btnDownload.Click += btnDownload_Click;
        }

        private void Form10_Load(object sender, EventArgs e)
        {
            try
            {
                // With DTDs ignored and no resolver, loading the feed fetches no external DTDs or
                // entities.
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XmlDocument feed = new XmlDocument();
                using (XmlReader reader = XmlReader.Create("http://www.scoreboard-vendor.example/versionsoccer.xml", readerSettings))
                {
                    feed.Load(reader);
                }
                // Takes the first matching element anywhere in the feed; a missing one makes the
                // indexer return null, so InnerText throws and control jumps to the catch.
                lblVersion.Text = Properties.Resources.Newversion + " " + feed.GetElementsByTagName("version")[0].InnerText;
                lblMessage.Text = feed.GetElementsByTagName("message")[0].InnerText;
            }
            catch
            {
                // Network, parse and missing-element errors all end here, and lblMessage keeps its
                // previous text.
                lblVersion.Text = "App will check update when internet connection is available.";
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is swallowed, so a failed launch leaves the click with no visible
                // effect.
                System.Diagnostics.Process.Start("http://www.scoreboard-vendor.example");
            }
            catch
            {
            }
        }
    }
}
