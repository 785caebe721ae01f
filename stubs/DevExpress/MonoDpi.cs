// Stands in for the per-monitor DPI support of .NET Framework 4.7 WinForms (Control.DeviceDpi,
// Form.OnDpiChanged and DpiChangedEventArgs), which Mono's WinForms predates. XtraForm, the base of
// the program's forms, carries the members; under X11 the DPI does not change while a form is
// open, so OnDpiChanged is raised only when something calls it.
namespace System.Windows.Forms
{
    public sealed class DpiChangedEventArgs : System.ComponentModel.CancelEventArgs
    {
        public DpiChangedEventArgs(int deviceDpiOld, int deviceDpiNew)
        {
            DeviceDpiOld = deviceDpiOld;
            DeviceDpiNew = deviceDpiNew;
        }

        public int DeviceDpiOld { get; }
        public int DeviceDpiNew { get; }
    }
}
