// Stands in for the DevExpress WinForms controls, which no registry serves here: the tab control
// (XtraTab), built on the WinForms TabControl.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader, InTabControlHeader }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public DefaultBoolean HeaderAutoFill { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>
        /// False hides the page headers, leaving only the selected page's content.
        /// </summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                // Only False is acted on. Setting True or Default afterwards leaves the headers
                // hidden, whereas DevExpress shows them again.
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
