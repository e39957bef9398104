// Stand-in for System.Windows.Input.Keyboard (WPF's PresentationCore, which Mono does not have):
// only IsKeyDown, answering the shift keys from WinForms' Control.ModifierKeys. Key comes from
// Mono's WindowsBase. ObviTro compiles this file into itself.
namespace System.Windows.Input
{
    /// <summary>
    /// The live keyboard state. WinForms does not tell left from right shift, so both answer true
    /// while either is held; other keys answer false.
    /// </summary>
    public static class Keyboard
    {
        public static bool IsKeyDown(Key key)
        {
            if (key == Key.LeftShift || key == Key.RightShift)
            {
                return (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
            }
            return false;
        }
    }
}
