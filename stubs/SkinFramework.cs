// Stand-in for the Codejock skin framework (ActiveX control; namespaces AxXtremeSkinFramework and
// XtremeSkinFramework). The real control is a commercial renderer that no registry serves. This
// one holds only what the form calls: it draws no skin, and GetColor answers the system colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XtremeSkinFramework
{
    /// <summary>A colour index in the Win32 COLOR_* numbering.</summary>
    public enum XTPColorManagerColor
    {
    }
}

namespace AxXtremeSkinFramework
{
    public class AxSkinFramework : Control, ISupportInitialize
    {
        // Win32 COLOR_* indices 0 to 30 (25 is unused).
        private static readonly KnownColor[] Win32Colors =
        {
            KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption,
            KnownColor.Menu, KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText,
            KnownColor.WindowText, KnownColor.ActiveCaptionText, KnownColor.ActiveBorder, KnownColor.InactiveBorder,
            KnownColor.AppWorkspace, KnownColor.Highlight, KnownColor.HighlightText, KnownColor.Control,
            KnownColor.ControlDark, KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText,
            KnownColor.ControlLightLight, KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText,
            KnownColor.Info, 0, KnownColor.HotTrack, KnownColor.GradientActiveCaption,
            KnownColor.GradientInactiveCaption, KnownColor.MenuHighlight, KnownColor.MenuBar
        };

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void LoadSkin(string path, string ini)
        {
        }

        public void ApplyWindow(int hwnd)
        {
        }

        public Color GetColor(XtremeSkinFramework.XTPColorManagerColor index)
        {
            return Color.FromKnownColor(Win32Colors[(int)index]);
        }
    }
}
