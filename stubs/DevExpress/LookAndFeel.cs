// Stands in for the DevExpress WinForms controls, which no registry serves here: the look and
// feel (skins), of which the stand-in has one; StyleChanged is raised when it is set.
using System;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private string skinName = "Default";

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public event EventHandler StyleChanged;

        public string SkinName => skinName;

        public void SetSkinStyle(string name)
        {
            skinName = name;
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
