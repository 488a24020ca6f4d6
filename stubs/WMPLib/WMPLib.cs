// Stand-in for Windows Media Player's interop types (Interop.WMPLib.dll): only the members the
// boards call, the player's controls (play, pause) and settings (mute).
namespace WMPLib
{
    public interface IWMPControls
    {
        void play();
        void pause();
    }

    public interface IWMPSettings
    {
        bool mute { get; set; }
    }
}
