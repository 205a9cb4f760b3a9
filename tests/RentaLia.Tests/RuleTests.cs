/*
 * Exercises the form's rule lists and its floating rule editor. Each test builds its own form,
 * fills the editor through Editor helpers and commits the rule with FormAction. It then reads the
 * result back from the named ListViews or the editor's controls. Add and Menu are the shared
 * paths: Add commits a filled editor, and Menu drives the context menu on chosen rows. Tests chain
 * them so that a parent rule always exists before a child names it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rule lists and the rule editor: add, update, move, edit, remove, and the editor panel.
/// </summary>
public class RuleTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance of this class for every fact and disposes it afterwards, so
    /// rows added in one test never reach another.
    /// </summary>
    private readonly BrowserForm form = Ui.Open();
    private readonly XpathExtractorControl model;

    public RuleTests()
    {
        model = Editor.Of(form);
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private ListView List(string name)
    {
        return Ui.Get<ListView>(form, name);
    }

    /// <summary>
    /// Adds a rule as the page's script does once the editor's OK has pushed it.
    /// </summary>
    private bool Add(string name, int action, string field = null)
    {
        // The result is whatever FormAction returns, which is true when the rule is accepted. When
        // field is given, the parent's XPath is read from the second cell of the row with that
        // text in the non-extraction list. The parent must therefore be added first, or First
        // throws.
        Editor.Fill(model, name, action);
        if (field != null)
            model.SelectFieldItem(field, List("listViewNonExtractionItems").Items.Cast<ListViewItem>().First(row => row.Text == field).SubItems[1].Text);
        // The using scope is disposed after FormAction returns, even though the return sits inside
        // it.
        using (Ui.Answer(DialogResult.OK))
            return form.FormAction();
    }

    /// <summary>
    /// Right-clicks the list on the rows from row on and picks the menu entry (0 up, 1 down, 2
    /// edit, 3 edit and rerun, 4 remove).
    /// </summary>
    private void Menu(ListView list, int row, int entry, int rows = 1)
    {
        // Clearing first keeps earlier selections out of the range. For example, row 0 with rows 2
        // selects items 0 and 1.
        list.SelectedItems.Clear();
        for (int i = row; i < row + rows; i++)
            list.Items[i].Selected = true;
        var menu = Ui.Get<ContextMenuStrip>(form, "contextMenu");
        Ui.RightClick(list);
        // Entry indices follow the order given in the summary. Closing the strip afterwards leaves
        // it shut for the next call.
        menu.Items[entry].PerformClick();
        menu.Close();
    }

    [Fact]
    public void ARuleLandsInTheListForItsActionWithEachValueInItsColumn()
    {
        // Action 1 must land in the non-extraction list, 7 in the next-page list and 2 in the grid
        // columns, as the three Single checks below require.
        Assert.True(Add("p", 1));
        Assert.True(Add("next", 7));
        Assert.True(Add("text", 2));
        Assert.Equal("p", List("listViewNonExtractionItems").Items.Cast<ListViewItem>().Single().Text);
        Assert.Equal("next", List("listViewNextPageItems").Items.Cast<ListViewItem>().Single().Text);
        ListViewItem row = List("listViewGridColumns").Items.Cast<ListViewItem>().Single();
        Assert.Equal("text", Editor.Cell(row, Strings.NewColumnName));
        // The expected XPath embeds the rule name as the div id, and the parent check at the end
        // relies on the same pattern.
        Assert.Equal("//div[@id='text']", Editor.Cell(row, Strings.NewColumnXpath));
        Assert.Equal("TextNode", Editor.Cell(row, Strings.NewColumnAction));
        Assert.Equal("9", Editor.Cell(row, Strings.NewColumnLimit));
        Assert.Equal(Strings.NewDistinctYes, Editor.Cell(row, Strings.NewColumnDistinct));
        // The two regex patterns are stored in one cell, joined by Strings.ធᙎ.
        Assert.Equal(@"\d+" + Strings.ធᙎ + "[a-z]+", Editor.Cell(row, Strings.NewColumnRegexText));
        Assert.Equal("rm", Editor.Cell(row, Strings.NewColumnRemoveText));
        Assert.Equal("4", Editor.Cell(row, Strings.NewColumnReplaceBetweenPreference));
        Assert.Equal(Strings.ᢄᙎ, Editor.Cell(row, Strings.NewColumnInclusion));
        // The parent rule became a field that other rules can take.
        Assert.Contains(new System.Collections.Generic.KeyValuePair<string, string>("p", "//div[@id='p']"), Ui.Get<ComboBox>(model, "cmbFields").Items.Cast<object>());
    }

    [Fact]
    public void ANameThatARowHasIsRefused()
    {
        Assert.True(Add("same", 2));
        // Reusing the name with action 4 must fail, and the single dialog must contain
        // DuplicateRuleMessage.
        Editor.Fill(model, "same", 4);
        using (var answers = Ui.Answer(DialogResult.OK))
        {
            Assert.False(form.FormAction());
            Assert.Contains(Strings.DuplicateRuleMessage, answers.Texts.Single());
        }
        Assert.Single(List("listViewGridColumns").Items);
        // Only the whole name counts: not the start of a name or of another cell.
        Assert.True(Add("sam", 2));
        Assert.True(Add("//div", 2));
    }

    [Fact]
    public void EditingALinkedRuleSelectsItsParentAndNotOneWhoseNameItStarts()
    {
        // pa is added before p, so a match on the start of the name would reach pa first. The
        // combo must still select p.
        Assert.True(Add("pa", 1));
        Assert.True(Add("p", 1));
        Assert.True(Add("child", 2, "p"));
        // Entry 2 on row 0 edits child.
        Menu(List("listViewGridColumns"), 0, 2);
        Assert.Equal(new System.Collections.Generic.KeyValuePair<string, string>("p", "//div[@id='p']"), Ui.Get<ComboBox>(model, "cmbFields").SelectedItem);
    }

    [Fact]
    public void EditPutsEveryValueBackAndFormActionUpdatesTheRow()
    {
        Editor.Fill(model, "text", 2);
        // The values are captured before the commit, and NotEqual shows that the editor holds
        // different values once FormAction has run.
        var filled = Editor.Values(model);
        using (Ui.Answer(DialogResult.OK))
            Assert.True(form.FormAction());
        Assert.NotEqual(filled, Editor.Values(model));

        ListView grid = List("listViewGridColumns");
        Menu(grid, 0, 2);
        // Edit must restore exactly the captured values and make the editor visible.
        Assert.Equal(filled, Editor.Values(model));
        Assert.True(model.Visible);

        model.SetLimitText("3");
        model.SetRegexText("x");
        // Only the limit and the regex change. The replace-between cell still reading 4 shows that
        // untouched values carry over. The private selectedItem field must be null once the update
        // is done.
        Assert.True(form.FormAction());
        ListViewItem row = grid.Items.Cast<ListViewItem>().Single();
        Assert.Equal("3", Editor.Cell(row, Strings.NewColumnLimit));
        Assert.Equal("x", Editor.Cell(row, Strings.NewColumnRegexText));
        Assert.Equal("4", Editor.Cell(row, Strings.NewColumnReplaceBetweenPreference));
        Assert.Null(Ui.Get<ListViewItem>(form, "selectedItem"));
    }

    [Fact]
    public void EditAndRerunKeepsTheXPathSoThatNewResultsAddToIt()
    {
        Assert.True(Add("text", 2));
        // Entry 3 is edit and rerun. ShowXpathResult then appends //b after Strings.ᝄᙎ instead of
        // replacing the kept XPath.
        Menu(List("listViewGridColumns"), 0, 3);
        model.ShowXpathResult("//b");
        Assert.Equal("//div[@id='text']" + Strings.ᝄᙎ + "//b", model.GetXpathText());
    }

    [Fact]
    public void MovingShiftsTheSelectedRowsAndStopsAtTheEndsOfTheList()
    {
        ListView grid = List("listViewGridColumns");
        foreach (string name in new[] { "m1", "m2", "m3" })
            Assert.True(Add(name, 2));
        // order drops the leading m, so the three rows read as digits, such as 123.
        Func<string> order = () => string.Concat(grid.Items.Cast<ListViewItem>().Select(row => row.Text.Substring(1)));
        // Up on the first row and down on the last both leave 123. Down on row 0 gives 213, and up
        // on row 2 gives 231. Down on rows 0 and 1 moves 2 and 3 past 1, giving 123 again.
        Menu(grid, 0, 0);
        Assert.Equal("123", order());
        Menu(grid, 2, 1);
        Assert.Equal("123", order());
        Menu(grid, 0, 1);
        Assert.Equal("213", order());
        Menu(grid, 2, 0);
        Assert.Equal("231", order());
        Menu(grid, 0, 1, 2);
        Assert.Equal("123", order());
    }

    [Fact]
    public void RemoveAsksFirstAndRefusesAParentThatAnotherRuleNames()
    {
        ListView parents = List("listViewNonExtractionItems");
        Assert.True(Add("p", 1));
        Assert.True(Add("child", 2, "p"));
        using (var answers = Ui.Answer(DialogResult.OK))
        {
            // Removing p while child names it must show ParentRuleWarning in one dialog and keep
            // the row.
            Menu(parents, 0, 4);
            Assert.Contains(Strings.ParentRuleWarning, answers.Texts.Single());
        }
        Assert.Single(parents.Items);

        ListView grid = List("listViewGridColumns");
        // No keeps the row and Yes removes it. Once child is gone, p can go too, and cmbFields
        // falls back to a single item.
        using (Ui.Answer(DialogResult.No))
            Menu(grid, 0, 4);
        Assert.Single(grid.Items);
        using (Ui.Answer(DialogResult.Yes))
            Menu(grid, 0, 4);
        Assert.Empty(grid.Items);
        using (Ui.Answer(DialogResult.Yes))
            Menu(parents, 0, 4);
        Assert.Empty(parents.Items);
        Assert.Single(Ui.Get<ComboBox>(model, "cmbFields").Items);
    }

    [Fact]
    public void TheFieldPathIsAnchoredOnTheParentChain()
    {
        Assert.True(Add("a", 1));
        // b takes a as its parent, so its anchor is a's name, then XPathSeparator, then b's own
        // XPath. A rule without a parent gives just its XPath, and an unknown name gives the empty
        // string.
        Assert.True(Add("b", 1, "a"));
        Assert.Equal("//div[@id='a']", form.GetAnchorXPathName("a"));
        Assert.Equal("a" + Strings.XPathSeparator + "//div[@id='b']", form.GetAnchorXPathName("b"));
        Assert.Equal("", form.GetAnchorXPathName("none"));
    }

    [Fact]
    public void TheEditorPanelShowsDragsAndCloses()
    {
        ((ToolStripButton)Ui.Get<ToolStripItem>(form, "consoleButton")).PerformClick();
        Assert.True(model.Visible);
        var start = model.Location;
        var title = Ui.Get<Panel>(model, "pnlTitle");
        // The mouse goes down at (10,10), moves to (30,15) and comes up there. The panel must
        // shift by that delta, 20 across and 5 down, from its start.
        Ui.Call(model, "Caption_MouseDown", title, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Ui.Call(model, "Caption_MouseMove", title, new MouseEventArgs(MouseButtons.Left, 0, 30, 15, 0));
        Ui.Call(model, "Caption_MouseUp", title, new MouseEventArgs(MouseButtons.Left, 1, 30, 15, 0));
        Assert.Equal(new System.Drawing.Point(start.X + 20, start.Y + 5), model.Location);
        Ui.Get<Button>(model, "btnCloseTitle").PerformClick();
        Assert.False(model.Visible);
    }

    [Fact]
    public void OkHidesTheEditorWhileThePageIsInEditMode()
    {
        ((ToolStripButton)Ui.Get<ToolStripItem>(form, "consoleButton")).PerformClick();
        Editor.Fill(model, "text", 2);
        // Outside edit mode, OK leaves the editor up. After toggleButton, the same OK hides it.
        Ui.Get<Button>(model, "btnOk").PerformClick();
        Assert.True(model.Visible);
        ((ToolStripButton)Ui.Get<ToolStripItem>(form, "toggleButton")).PerformClick();
        Ui.Get<Button>(model, "btnOk").PerformClick();
        Assert.False(model.Visible);
    }

    [Fact]
    public void PageCommandsReachTheEditor()
    {
        // CommandDispatcher is a private nested type, so it is reached through reflection. Each
        // run builds a fresh dispatcher and sets Owner and Argument before calling the named
        // handler.
        Type type = typeof(BrowserForm).GetNestedType("CommandDispatcher", System.Reflection.BindingFlags.NonPublic);
        Action<string, string> run = (handler, argument) =>
        {
            object dispatcher = Activator.CreateInstance(type);
            type.GetField("Owner").SetValue(dispatcher, form);
            type.GetField("Argument").SetValue(dispatcher, argument);
            Ui.Call(dispatcher, handler);
        };
        run("SetTextAndRefresh", "text");
        Assert.Equal("text", Ui.Get<RichTextBox>(model, "rtbText").Text);
        run("ApplyStatusText", "status");
        Assert.Equal("status", Ui.Get<TextBox>(model, "txtStatus").Text);
        // Two XPaths joined by Strings.អᙎ must give three items in cmbNodes.
        run("ApplyHistoryText", "//a" + Strings.អᙎ + "//b");
        Assert.Equal(3, Ui.Get<ComboBox>(model, "cmbNodes").Items.Count);
        run("ReportError", "error");
        Assert.Equal("error", Ui.Get<Label>(form, "delayLabel").Text);
        // NotifyUser runs with IsPending set, and its text must appear in one dialog.
        // ClearPendingFlag, given a null argument, then resets the flag.
        model.IsPending = true;
        using (var answers = Ui.Answer(DialogResult.OK))
        {
            run("NotifyUser", "note");
            Assert.Contains("note", answers.Texts.Single());
        }
        run("ClearPendingFlag", null);
        Assert.False(model.IsPending);
    }

    [Fact]
    public void TheSearchTextActionShowsTheAddressAndTheTestButtonFormatsWhatThePageGives()
    {
        Ui.Get<ToolStripItem>(form, "addressBox").Text = "http://127.0.0.1/page";
        ((ToolStripButton)Ui.Get<ToolStripItem>(form, "consoleButton")).PerformClick();
        // Action 17 writes the address straight into rtbResult without a page call.
        model.SelectActionByValue(17);
        var result = Ui.Get<RichTextBox>(model, "rtbResult");
        Assert.Equal("http://127.0.0.1/page", result.Text);
        model.SetXpathText("//a");
        model.SetFormattingEnabled(true);
        // With formatting on and an append-end of ! at index 0, Test yields the address, then !,
        // then a newline.
        model.SetAppendEnd(0, "!");
        Ui.Get<Button>(model, "btnTest").PerformClick();
        Assert.Equal("http://127.0.0.1/page!" + Environment.NewLine, result.Text);

        // Any other action asks the page, which under the stand-in answers nothing.
        model.SelectActionByValue(2);
        Ui.Get<Button>(model, "btnTest").PerformClick();
        // Action 2 must leave rtbResult empty after Test.
        Assert.Equal("", result.Text);
    }
}
