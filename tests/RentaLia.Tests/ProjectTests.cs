/*
 * Saves projects with the save button and checks them by starting the program's Main again with
 * the project's name. Snapshot records the text boxes, the combo indexes, the option checks and
 * every cell of the three rule lists as lines, so one string compare covers a whole window. Start
 * invokes Main while a 20 ms timer waits for the new BrowserForm, takes its snapshot and disposes
 * it. Dispose deletes the project's data file, which is named from a fresh GUID.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Saving a project with the apply button and starting the program on it again.
/// </summary>
public class ProjectTests : IDisposable
{
    private readonly string name = "t" + Guid.NewGuid().ToString("N");
    private readonly ExtractionEngine engine = new ExtractionEngine();
    private readonly BrowserForm form;

    public ProjectTests()
    {
        // This engine is also the one the tests later ask for projects and settings.
        form = Ui.Open("", engine);
    }

    public void Dispose()
    {
        form.Dispose();
        File.Delete(DataFile);
    }

    /// <summary>
    /// The data file is the resolved path of the project name plus Strings.vw.
    /// </summary>
    private string DataFile => ExtractionEngine.ResolvePath(name + Strings.vw);

    private static readonly string[] Lists = { "listViewGridColumns", "listViewNonExtractionItems", "listViewNextPageItems" };
    private static readonly string[] Options = { "cacheCheck", "autoRefreshCheck", "headerCheck", "autoScrollCheck", "retryCheck", "cookiesCheck" };

    private static string Snapshot(BrowserForm window)
    {
        var text = new StringBuilder();
        foreach (string box in new[] { "fileNameTextBox", "pathBox" })
            text.AppendLine(Ui.Get<TextBox>(window, box).Text);
        foreach (string combo in new[] { "localeCombo", "actionComboBox" })
            text.AppendLine(Ui.Get<ComboBox>(window, combo).SelectedIndex.ToString());
        foreach (string option in Options)
            text.AppendLine(Ui.Get<CheckBox>(window, option).Checked.ToString());
        foreach (string list in Lists)
        {
            foreach (ListViewItem row in Ui.Get<ListView>(window, list).Items)
                text.AppendLine(list + ": " + string.Join(" | ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text)));
        }
        return text.ToString();
    }

    private void Save(params DialogResult[] answers)
    {
        using (Ui.Answer(answers))
            Ui.Get<Button>(form, "saveButton").PerformClick();
    }

    /// <summary>
    /// Starts the program as its start does with the project's name, and returns what its window
    /// shows once it has loaded; the window is then closed.
    /// </summary>
    private string Start(params string[] args)
    {
        string shown = null;
        // A Windows Forms timer ticks on this thread's message loop, so it fires only while Main
        // pumps messages. It waits for a BrowserForm other than the test's own.
        var timer = new Timer { Interval = 20 };
        timer.Tick += (sender, e) =>
        {
            BrowserForm opened = Application.OpenForms.OfType<BrowserForm>().LastOrDefault(window => window != form);
            if (opened == null)
                return;
            // Stopped first, so the snapshot and the dispose happen only once.
            timer.Stop();
            shown = Snapshot(opened);
            opened.Dispose();
        };
        timer.Start();
        // Program is found by name in the form's assembly, and its non-public static Main is
        // invoked with the arguments, as a start from the command line would pass them.
        Type program = typeof(BrowserForm).Assembly.GetType("Program");
        program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        // If no window ever appeared, shown stays null.
        timer.Dispose();
        return shown;
    }

    private void Add(string rule, int action)
    {
        // Fills every editor field and adds the rule, and FormAction must report success.
        Editor.Fill(Editor.Of(form), rule, action);
        using (Ui.Answer(DialogResult.OK))
            Assert.True(form.FormAction());
    }

    [Fact]
    public void ASavedProjectOpensAsItWasSaved()
    {
        Ui.Get<TextBox>(form, "fileNameTextBox").Text = name;
        Ui.Get<TextBox>(form, "pathBox").Text = "/data/out";
        Ui.Get<ComboBox>(form, "localeCombo").SelectedIndex = 1;
        Ui.Get<ComboBox>(form, "actionComboBox").SelectedIndex = 2;
        foreach (string option in Options)
            Ui.Get<CheckBox>(form, option).Checked = option.Contains("Re") || option.Contains("cookies");
        Add("p", 1);
        Add("q", 8);
        Add("next", 7);
        Add("text", 2);
        Add("image", 6);
        // p's field is selected before the last rule is added.
        Editor.Of(form).SelectFieldItem("p", "//div[@id='p']");
        Add("linked", 4);

        Save(DialogResult.OK);
        byte[] saved = File.ReadAllBytes(DataFile);
        // The saved file starts with the UTF-16 little-endian mark FF FE.
        Assert.Equal(new byte[] { 0xFF, 0xFE }, saved.Take(2));
        Assert.Equal(name, engine.GetProjects().Single().Item1);

        // The filter flag is kept for the two types whose editor shows it, 8 and 11, only
        // (SaveButton_Click); the other non-extraction rows come back without it.
        foreach (ListViewItem row in Ui.Get<ListView>(form, "listViewNonExtractionItems").Items)
        {
            if (row.Text != "q")
                row.SubItems[row.ListView.Columns[Strings.NewColumnFilter].Index].Text = "";
        }
        // The reopened window must match the adjusted snapshot, and starting must leave the file's
        // bytes exactly as they were saved.
        Assert.Equal(Snapshot(form), Start(name));
        Assert.Equal(saved, File.ReadAllBytes(DataFile));
    }

    [Fact]
    public void ARuleWhoseTypeIsMissingFromTheFileOpensWithItsOtherValues()
    {
        Ui.Get<TextBox>(form, "fileNameTextBox").Text = name;
        Ui.Get<TextBox>(form, "pathBox").Text = "/data/out";
        Add("text", 2);
        Save(DialogResult.OK);
        // Removes the line for text's Strings.ᥨᙄ key and writes the file back as UTF-16.
        File.WriteAllLines(DataFile, File.ReadAllLines(DataFile).Where(line => !line.StartsWith("text" + Strings.ᥨᙄ + "=")), Encoding.Unicode);
        ListViewItem row = Ui.Get<ListView>(form, "listViewGridColumns").Items[0];
        // The rule without its type comes back with action 0, so the expected row is changed to
        // match.
        row.SubItems[row.ListView.Columns[Strings.NewColumnAction].Index].Text = "0";
        Assert.Equal(Snapshot(form), Start(name));
    }

    [Fact]
    public void AnEmptyNameIsRefusedAndNothingIsWritten()
    {
        // A temp file named Strings.ᢄᙄ is deleted first, so its absence afterwards shows that the
        // refused save wrote none.
        string temp = Path.Combine(Path.GetTempPath(), Strings.ᢄᙄ);
        File.Delete(temp);
        Ui.Get<TextBox>(form, "pathBox").Text = "/data/out";
        // A name of spaces only is refused just like an empty one.
        Ui.Get<TextBox>(form, "fileNameTextBox").Text = "  ";
        using (var answers = Ui.Answer(DialogResult.OK))
        {
            Ui.Get<Button>(form, "saveButton").PerformClick();
            Assert.Contains(Strings.ᡬᙄ, answers.Texts.Single());
        }
        // Focus goes back to the name box.
        Assert.True(Ui.Get<TextBox>(form, "fileNameTextBox").Focused);
        Assert.False(File.Exists(temp));
        // No data file named Strings.vw alone, which is what an empty name would give, exists
        // either.
        Assert.False(File.Exists(ExtractionEngine.ResolvePath(Strings.vw)));
    }

    [Fact]
    public void SavingOverAProjectAsksFirstAndNoKeepsIt()
    {
        Ui.Get<TextBox>(form, "fileNameTextBox").Text = name;
        Ui.Get<TextBox>(form, "pathBox").Text = "/data/first";
        Save(DialogResult.OK);
        byte[] first = File.ReadAllBytes(DataFile);

        Ui.Get<TextBox>(form, "pathBox").Text = "/data/second";
        using (var answers = Ui.Answer(DialogResult.No))
        {
            Ui.Get<Button>(form, "saveButton").PerformClick();
            // The overwrite question contains Strings.ᢈᙄ, and No leaves the first file unchanged
            // byte for byte.
            Assert.Contains(Strings.ᢈᙄ, answers.Texts.Single());
        }
        Assert.Equal(first, File.ReadAllBytes(DataFile));

        // Yes to the overwrite and then OK, after which the value under Strings.ᢒᙄ and Strings.ᢔᙄ
        // is the second path.
        Save(DialogResult.Yes, DialogResult.OK);
        Assert.Equal("/data/second", engine.ReadSetting(Strings.ᢒᙄ, Strings.ᢔᙄ, "", 100, DataFile));
    }

    [Fact]
    public void WithoutAProjectTheStartOpensAnEmptyOne()
    {
        string shown = Start();
        Assert.DoesNotContain(": ", shown);
        // The file name and path lines are empty, and both combo indexes are 0.
        Assert.StartsWith(Environment.NewLine + Environment.NewLine + "0" + Environment.NewLine + "0", shown);
    }

    [Fact]
    public void AProjectThatWasNeverSavedOpensEmpty()
    {
        string shown = Start(name);
        // A name with no data file still opens a window, so shown isn't null, and it has no rows.
        Assert.NotNull(shown);
        Assert.DoesNotContain(": ", shown);
    }
}
