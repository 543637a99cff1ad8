// Plain stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer):
// no video is decoded; the control draws the file it holds and whether it plays, muted and
// looping.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
        string url = "";

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            settings = new PlayerSettings(this);
            Ctlcontrols = new PlayerControls(this);
        }

        public string URL
        {
            get { return url; }
            // Setting URL here only repaints and never starts playback, unlike Windows Media
            // Player, whose default autoStart setting begins playing a newly set URL.
            set { url = value; Invalidate(); }
        }

        public PlayerSettings settings { get; private set; }
        public PlayerControls Ctlcontrols { get; private set; }
        public bool Playing { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string state = (Playing ? "Playing" : "Stopped") + (settings.mute ? ", muted" : "") + (settings.loop ? ", looping" : "");
            e.Graphics.DrawString(Path.GetFileName(url) + "\n" + state, Font, Brushes.White, ClientRectangle);
        }

        public class PlayerSettings
        {
            readonly AxWindowsMediaPlayer owner;
            bool muted;
            internal bool loop;
            internal PlayerSettings(AxWindowsMediaPlayer owner) { this.owner = owner; }

            public bool mute
            {
                get { return muted; }
                set { muted = value; owner.Invalidate(); }
            }

            public void setMode(string bstrMode, bool varfMode)
            {
                if (bstrMode == "loop") loop = varfMode;
                owner.Invalidate();
            }
        }

        public class PlayerControls
        {
            readonly AxWindowsMediaPlayer owner;
            internal PlayerControls(AxWindowsMediaPlayer owner) { this.owner = owner; }
            public void play() { owner.Playing = true; owner.Invalidate(); }
            public void stop() { owner.Playing = false; owner.Invalidate(); }
        }
    }
}
