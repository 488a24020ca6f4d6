// Stand-in for the Windows Media Player control (AxInterop.WMPLib.dll). It plays nothing: it keeps
// the file, play/pause and mute state the boards set, and paints them as its Text.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, WMPLib.IWMPControls, WMPLib.IWMPSettings
    {
        private string url = "";
        private bool playing;
        private bool muted;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            ShowState();
        }

        /// <summary>Setting a file starts it, as the player's autostart does.</summary>
        public string URL
        {
            get { return url; }
            set { url = value; playing = true; ShowState(); }
        }

        public WMPLib.IWMPControls Ctlcontrols { get { return this; } }

        public WMPLib.IWMPSettings settings { get { return this; } }

        public void play() { playing = true; ShowState(); }

        public void pause() { playing = false; ShowState(); }

        public bool mute
        {
            get { return muted; }
            set { muted = value; ShowState(); }
        }

        private void ShowState()
        {
            Text = Path.GetFileName(url) + (playing ? " 再生中" : " 一時停止") + (muted ? " ミュート" : "");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
