namespace ZenriVel.MediaPlayer;

// Implemented by the window that owns the media player (Form1): keys pressed in the player window
// (e.g. full-screen video) are handed to it.
public interface IProcessKey
{
    // True when the key ran a key action.
    bool ProcessKey(Keys keyData);
}
