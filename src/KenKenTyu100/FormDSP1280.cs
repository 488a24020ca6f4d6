using System.Drawing;

namespace KenKenTyu100
{
    /// <summary>
    /// The patient display for a 1280x1024 monitor (Resolution 1): FormDSP's layout stretched to
    /// that size, its player named axWindowsMediaPlayer3.
    /// </summary>
    public class FormDSP1280 : FormDSP
    {
        public FormDSP1280()
        {
            Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            ClientSize = new Size(1280, 1024);
        }

        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer3
        {
            get { return axWindowsMediaPlayer2; }
        }
    }
}
