// Stand-in for the CCWin (CSkin) skin-control library: only the members the program calls.
// A plain Windows Forms button whose base colour is its back colour.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Hover, Pressed, Focused }
}

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        public Color BaseColor { get { return BackColor; } set { BackColor = value; } }
        public CCWin.SkinClass.ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Color DownBaseColor { get; set; }
        public Color GlowColor { get; set; }
        public bool IsDrawGlass { get; set; }
        public Image MouseBack { get; set; }
        public Color MouseBaseColor { get; set; }
        public Image NormlBack { get; set; }
    }
}

namespace CCWin
{
    internal static class Namespace { }
}

namespace CSkin
{
    internal static class Namespace { }
}
