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

    public static T Get<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, Members).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        try
        {
            return owner.GetType().GetMethods(Members).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>
    /// Answers the next dialogs, in order, by pressing the button of each result; returns the
    /// texts they showed. Call Done on it after the action to stop answering.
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
            Texts.Add(string.Join("|", Descendants(dialog).Select(c => c.Text).Where(t => t != "")) + "|" + dialog.Text);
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
