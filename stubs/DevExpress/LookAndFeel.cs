// Stands in for the DevExpress WinForms controls, which no registry serves here: the look and
// feel (skins), of which the stand-in has one look; StyleChanged is raised when a skin is set.
using System;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public event EventHandler StyleChanged;

        public void SetSkinStyle(string name)
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Named by a using directive only.
    /// </summary>
    public class WizardControl : System.Windows.Forms.Control { }
}
