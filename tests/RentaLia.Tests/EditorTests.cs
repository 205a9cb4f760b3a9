/*
 * Opens the rule editor from the toolbar and drives its formatting dialog and its two link lists.
 * Formatting presses the dialog button with the chosen result, passes the edit callback as Before,
 * and expects one text per press. Field finds a dialog field as the control that directly follows
 * its label in the dialog's single table. The link test writes the real settings file, starts two
 * windows one after the other, and puts the file back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rule editor's formatting dialog and its two link lists.
/// </summary>
public class EditorTests : IDisposable
{
    /// <summary>
    /// Field initialisers run before the constructor body, so form already exists when Show is
    /// called.
    /// </summary>
    private readonly BrowserForm form = Ui.Open();
    private readonly XpathExtractorControl model;

    public EditorTests()
    {
        model = Show(form);
    }

    /// <summary>
    /// Opens the editor panel with the toolbar button.
    /// </summary>
    private static XpathExtractorControl Show(BrowserForm window)
    {
        ((ToolStripButton)Ui.Get<ToolStripItem>(window, "consoleButton")).PerformClick();
        return Editor.Of(window);
    }

    public void Dispose()
    {
        form.Dispose();
    }

    /// <summary>
    /// The dialog's control for a field, found beside the label that names it.
    /// </summary>
    private static Control Field(Form dialog, string name)
    {
        // Exactly one table, and exactly one label with that text, are expected; Single throws
        // otherwise.
        var table = Ui.Descendants(dialog).OfType<TableLayoutPanel>().Single();
        var label = table.Controls.OfType<Label>().Single(l => l.Text == name);
        // The field is taken to be the control right after its label in the table's control order.
        return table.Controls[table.Controls.IndexOf(label) + 1];
    }

    private void Formatting(DialogResult result, Action<Form> edit)
    {
        using (var answers = Ui.Answer(result))
        {
            answers.Before = edit;
            Ui.Get<Button>(model, "btnFormatting").PerformClick();
            Assert.Single(answers.Texts);
        }
    }

    [Fact]
    public void TheFormattingDialogKeepsItsValuesOnOkAndDropsThemOnCancel()
    {
        // The result box holds a-b-c before the dialog opens, so an OK reformats it at once.
        Ui.Get<RichTextBox>(model, "rtbResult").Text = "a-b-c";
        Formatting(DialogResult.OK, dialog =>
        {
            ((CheckBox)Field(dialog, "FormattingEnabled")).Checked = true;
            Field(dialog, "RemoveText").Text = "-";
            Field(dialog, "RemoveType").Text = "3";
        });
        Assert.Equal("-", model.GetRemoveText());
        Assert.Equal(3, model.GetRemoveType());
        // Remove type 3 with - cuts from the last - onward, which leaves a-b, and the pass ends
        // the line with a newline. FormatTests' mode 3 likewise turns abc-def-g into abc-def.
        Assert.Equal("a-b" + Environment.NewLine, Ui.Get<RichTextBox>(model, "rtbResult").Text);

        string shown = null;
        // A cancelled edit must not reach the model, and the next opening must show the kept value
        // -, not x.
        Formatting(DialogResult.Cancel, dialog => Field(dialog, "RemoveText").Text = "x");
        Formatting(DialogResult.Cancel, dialog => shown = Field(dialog, "RemoveText").Text);
        Assert.Equal("-", model.GetRemoveText());
        Assert.Equal("-", shown);
    }

    [Fact]
    public void TheLinkListsMoveBothWaysAndComeBackOnTheNextStart()
    {
        // The file's current text is kept, so finally can restore it, or delete the file if it
        // didn't exist before.
        string file = ExtractionEngine.ResolvePath(Strings.ᙠᙎ);
        string saved = File.Exists(file) ? File.ReadAllText(file) : null;
        try
        {
            // Four links separated by !, and an empty chosen list, are written under section
            // Strings.ᙞᙎ.
            new ExtractionEngine().WriteSetting(Strings.ᙞᙎ, Strings.ᙙᙎ, "a.example!b.example!c.example!example", file);
            new ExtractionEngine().WriteSetting(Strings.ᙞᙎ, Strings.ᙚᙎ, "", file);
            using (var first = Ui.Open())
            {
                var links = Ui.Get<ListView>(Show(first), "lvLinks");
                Assert.Equal(4, links.Items.Count);
                links.Items[0].Selected = true;
                // Double-clicking the selected first link moves a.example to the chosen list, and
                // the second window shows that the move was stored.
                Ui.Call(Editor.Of(first), "lvLinks_DoubleClick", links, EventArgs.Empty);
            }
            using (var second = Ui.Open())
            {
                var links = Ui.Get<ListView>(Show(second), "lvLinks");
                var chosen = Editor.Of(second).SelectedListView;
                // The next start shows the three remaining links in their order and a.example
                // alone among the chosen.
                Assert.Equal(new[] { "b.example", "c.example", "example" }, links.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal(new[] { "a.example" }, chosen.Items.Cast<ListViewItem>().Select(item => item.Text));
                chosen.Items[0].Selected = true;
                // Moving left returns the link, which makes four links again and empties the
                // chosen list.
                Ui.Call(Editor.Of(second), "btnMoveLeft_Click", null, EventArgs.Empty);
                Assert.Equal(4, links.Items.Count);
                Assert.Empty(chosen.Items);
            }
        }
        finally
        {
            if (saved == null)
                File.Delete(file);
            else
                File.WriteAllText(file, saved);
        }
    }
}
