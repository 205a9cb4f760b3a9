using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows as a user would: reaches their controls and handlers by name and
/// answers the dialogs they show with the button a user would press.
/// </summary>
internal static class Ui
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The main window as the start opens it, shown, on the engine given or a new one.
    /// </summary>
    public static BrowserForm Open(string projectFile = "", ExtractionEngine engine = null)
    {
        var form = new BrowserForm(engine ?? new ExtractionEngine(), projectFile);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Right-clicks the control: sends it the context-menu message that a right click makes.
    /// </summary>
    public static void RightClick(Control control)
    {
        const int WM_CONTEXTMENU = 0x007B;
        var message = Message.Create(control.Handle, WM_CONTEXTMENU, control.Handle, new IntPtr(-1));
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { message });
    }

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, Members).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        try
        {
            return owner.GetType().GetMethods(Members).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>
    /// The default values of a method's optional parameters, to call it as its callers do.
    /// </summary>
    public static object[] Defaults(object owner, string name)
    {
        return owner.GetType().GetMethods(Members).First(m => m.Name == name).GetParameters().Select(p => p.DefaultValue).ToArray();
    }

    /// <summary>
    /// Answers the next dialogs, in order, by pressing the button of each result; returns the
    /// texts they showed. Dispose it after the action to stop answering.
    /// </summary>
    public static Answers Answer(params DialogResult[] results)
    {
        return new Answers(results);
    }

    internal sealed class Answers : IDisposable
    {
        private readonly Queue<DialogResult> results;
        private readonly Timer timer = new Timer { Interval = 20 };
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// What the user does in each dialog before pressing its button.
        /// </summary>
        public Action<Form> Before = dialog => { };

        public Answers(DialogResult[] results)
        {
            this.results = new Queue<DialogResult>(results);
            timer.Tick += (sender, e) => AnswerOpenDialog();
            timer.Start();
        }

        private void AnswerOpenDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || results.Count == 0)
                return;
            // A message box draws its message itself, so its text is read from the form's fields.
            var texts = dialog.GetType().GetFields(Members).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog));
            Texts.Add(string.Join("|", texts.Concat(Descendants(dialog).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t))) + "|" + dialog.Text);
            Before(dialog);
            DialogResult result = results.Dequeue();
            Button button = Descendants(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
            if (button != null)
                button.PerformClick();
            else
                dialog.DialogResult = result;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static IEnumerable<Control> Descendants(Control control)
    {
        foreach (Control child in control.Controls)
        {
            yield return child;
            foreach (Control grandChild in Descendants(child))
                yield return grandChild;
        }
    }
}
