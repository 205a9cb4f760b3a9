using System;
using System.Windows.Forms;

internal static class PageUtilities
{
    /// <summary>
    /// Runs the action on the control's UI thread: at once when called there, otherwise queued to
    /// it without waiting, since browser callbacks arrive on other threads.
    /// </summary>
    public static void RunOnUiThread(Control control, Action action)
    {
        if (control.InvokeRequired)
            control.BeginInvoke(action);
        else
            action();
    }
}
