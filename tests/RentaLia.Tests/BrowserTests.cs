/*
 * Drives the main window's address box, toolbar, splitter handles, exit button and help key,
 * naming its controls, fields and handlers as strings, and checks what the window shows
 * afterwards. Each test gets its own BrowserForm and a fresh temporary folder, made in the
 * constructor. Pages are small HTML files written into that folder by Page, and their titles are
 * what the window is expected to show as its caption. Dispose closes the form and then removes the
 * folder with every page in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window's browsing and its other controls, with pages served from files.
/// </summary>
public class BrowserTests : IDisposable
{
    /// <summary>
    /// A GUID in N format (32 hex digits, no dashes) under the temp path gives each test instance a
    /// folder that no other run shares.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private readonly BrowserForm form;

    public BrowserTests()
    {
        Directory.CreateDirectory(folder);
        form = Ui.Open();
    }

    public void Dispose()
    {
        form.Dispose();
        // The delete is recursive, so the page files written by Page go with the folder.
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// The title goes into the markup raw, so HTML entities in it reach the page as written. The
    /// full path is returned, and it is also what the address box shows after a load.
    /// </summary>
    private string Page(string name, string title)
    {
        string path = Path.Combine(folder, name + ".html");
        File.WriteAllText(path, "<html><head><title>" + title + "</title></head><body>" + name + "</body></html>");
        return path;
    }

    private ToolStripItem Item(string name)
    {
        return Ui.Get<ToolStripItem>(form, name);
    }

    [Fact]
    public void EnterGoAndBackBrowseThePages()
    {
        // The first title holds the entity &amp; while the caption is expected as First & one, so
        // the window shows the decoded document title, not the raw markup.
        string first = Page("first", "First &amp; one"), second = Page("second", "Second");
        Item("addressBox").Text = first;
        // Enter in the address box loads what the box holds. The first page has nothing behind it,
        // so Back stays disabled.
        Ui.Call(form, "OnAddressKeyDown", Item("addressBox"), new KeyEventArgs(Keys.Enter));
        Assert.Equal(first, Item("addressBox").Text);
        Assert.Equal("First & one", form.Text);
        Assert.False(Item("backButton").Enabled);

        Item("addressBox").Text = second;
        ((ToolStripButton)Item("goButton")).PerformClick();
        // After a second page, Back turns on, and Forward stays off because nothing follows in the
        // history.
        Assert.Equal("Second", form.Text);
        Assert.True(Item("backButton").Enabled);
        Assert.False(Item("forwardButton").Enabled);

        ((ToolStripButton)Item("backButton")).PerformClick();
        // Back restores the first page's path in the address box and its title. At the start of
        // the history Back turns off and Forward turns on, while Go stays usable.
        Assert.Equal(first, Item("addressBox").Text);
        Assert.Equal("First & one", form.Text);
        Assert.False(Item("backButton").Enabled);
        Assert.True(Item("forwardButton").Enabled);
        Assert.True(Item("goButton").Enabled);
    }

    [Fact]
    public void ALoadKeepsThePageSourceTheReloadReadsItAgainAndAMissingPageShowsItsError()
    {
        string first = Page("first", "First");
        Item("addressBox").Text = first;
        ((ToolStripButton)Item("goButton")).PerformClick();
        // After a load the pageSource field equals the file's exact text.
        Assert.Equal(File.ReadAllText(first), Ui.Get<string>(form, "pageSource"));
        // The file changes on disk, and Reload must read it again rather than keep the earlier
        // text, so the source now ends with the appended word.
        File.AppendAllText(first, "changed");
        ((ToolStripButton)Item("reloadButton")).PerformClick();
        Assert.EndsWith("changed", Ui.Get<string>(form, "pageSource"));

        Item("addressBox").Text = Path.Combine(folder, "missing.html");
        ((ToolStripButton)Item("goButton")).PerformClick();
        // A file that doesn't exist leaves pageSource empty and puts the file's name in the status
        // label.
        Assert.Equal("", Ui.Get<string>(form, "pageSource"));
        Assert.Contains("missing.html", Ui.Get<Label>(form, "statusLabel").Text);
    }

    [Fact]
    public void PageScriptsAnswerAsFailedUnderTheStandIn()
    {
        // Each script helper answers as failed here: both queries return empty strings, and
        // ExecuteScript, given a script and true, returns false.
        Assert.Equal("", Ui.Call(form, "QueryFocusedFrame", "//a"));
        Assert.Equal("", Ui.Call(form, "GetFocusedElementValue", "//a"));
        Assert.Equal(false, Ui.Call(form, "ExecuteScript", "x", true));
    }

    [Fact]
    public void TheToggleSwitchesTheEditModeThatHidesTheEditorOnRun()
    {
        // The edit mode starts off. One press of the toggle shows Strings.EditableText on the
        // button and turns IsHideOnRun on, and a second press turns it off again.
        Assert.Equal(false, Ui.Call(form, "IsHideOnRun"));
        ((ToolStripButton)Item("toggleButton")).PerformClick();
        Assert.Equal(Strings.EditableText, Item("toggleButton").Text);
        Assert.Equal(true, Ui.Call(form, "IsHideOnRun"));
        ((ToolStripButton)Item("toggleButton")).PerformClick();
        Assert.Equal(false, Ui.Call(form, "IsHideOnRun"));
    }

    [Fact]
    public void ExitAsksAndNoKeepsTheWindow()
    {
        // Exactly one message is expected, and its text contains Strings.ᙤᙇ. Answering No must
        // leave the window visible.
        using (var answers = Ui.Answer(DialogResult.No))
        {
            Ui.Get<Button>(form, "exitButton").PerformClick();
            Assert.Contains(Strings.ᙤᙇ, answers.Texts.Single());
        }
        Assert.True(form.Visible);
        // Yes lets the exit go ahead, so the form is no longer visible.
        using (Ui.Answer(DialogResult.Yes))
            Ui.Get<Button>(form, "exitButton").PerformClick();
        Assert.False(form.Visible);
    }

    [Fact]
    public void HelpShowsTheAboutWindowWithTheVersion()
    {
        using (var answers = Ui.Answer(DialogResult.None))
        {
            // WM_KEYDOWN is the Win32 key-down message, and F1 goes in wParam as the virtual key
            // code.
            const int WM_KEYDOWN = 0x0100;
            var f1 = Message.Create(form.Handle, WM_KEYDOWN, new IntPtr((int)Keys.F1), IntPtr.Zero);
            // PreProcessMessage must return true, meaning the form handles F1 itself before any
            // focused control gets it.
            Assert.True(form.PreProcessMessage(ref f1));
            // The expected version is the assembly's AssemblyInformationalVersion attribute, and
            // the about text must contain it directly after Version:, with no space.
            string version = ((System.Reflection.AssemblyInformationalVersionAttribute)typeof(BrowserForm).Assembly
                .GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false).Single()).InformationalVersion;
            Assert.Contains("Version:" + version, answers.Texts.Single());
        }
    }

    [Fact]
    public void TheSplitterHandlesCollapseEitherPanelAndRestore()
    {
        var split = Ui.Get<SplitContainer>(form, "mainSplit");
        // The split is redrawn before the first press and after every press, before the next
        // handle rectangle is read from the form.
        split.Refresh();
        Action<string> press = name =>
        {
            var handle = Ui.Get<System.Drawing.Rectangle>(form, name);
            // A left click one pixel inside the handle's top-left corner is sent straight to the
            // handler.
            Ui.Call(form, "SplitterHandleMouseDown", split, new MouseEventArgs(MouseButtons.Left, 1, handle.X + 1, handle.Y + 1, 0));
            split.Refresh();
        };
        press("LeftHandleRect");
        // The left handle collapses the left panel to a distance of 50 and fixes the splitter. The
        // right handle sets the distance 50 from the right edge, for example 750 on a split 800
        // wide. Restore frees the splitter again.
        Assert.Equal(50, split.SplitterDistance);
        Assert.True(split.IsSplitterFixed);
        press("RightHandleRect");
        Assert.Equal(split.Width - 50, split.SplitterDistance);
        press("RestoreHandleRect");
        Assert.False(split.IsSplitterFixed);
    }

    [Fact]
    public void TheOutputButtonOpensTheOutputFileOnlyWhenItExists()
    {
        // A fresh GUID name means no output file can exist yet for the first press.
        string name = "t" + Guid.NewGuid().ToString("N");
        Ui.Get<TextBox>(form, "fileNameTextBox").Text = name;
        // The output path is the resolved path of the name plus Strings.ᙖᙇ, which is the file the
        // button looks for.
        string output = ExtractionEngine.ResolvePath(name + Strings.ᙖᙇ);
        using (var answers = Ui.Answer(DialogResult.OK))
        {
            Ui.Get<Button>(form, "openOutputButton").PerformClick();
            // With no output file, exactly one message containing Strings.ᙞᙇ is shown.
            Assert.Contains(Strings.ᙞᙇ, answers.Texts.Single());
        }
        File.WriteAllText(output, "");
        try
        {
            // The viewer program is a hidden entry that this machine has not got, so the start
            // is tried and its failure shown.
            using (var answers = Ui.Answer(DialogResult.OK))
            {
                Ui.Get<Button>(form, "openOutputButton").PerformClick();
                Assert.StartsWith(Strings.ᙠᙇ, answers.Texts.Single());
            }
        }
        finally
        {
            // The output file is removed even when an assertion fails.
            File.Delete(output);
        }
    }

    [Fact]
    public void TheLocaleListTakesTheLinesOfTheOptionsFile()
    {
        // The options file is Strings.ᡒᙃ plus Strings.ᡔᙃ under the common application data folder.
        // It is written before a second window opens, so that window reads it.
        string options = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.ᡒᙃ) + Strings.ᡔᙃ;
        File.WriteAllLines(options, new[] { " one ", "two" });
        try
        {
            using (var second = Ui.Open())
            {
                var locales = Ui.Get<ComboBox>(second, "localeCombo");
                // The list starts with two fixed entries, Strings.ᡎᙃ and Strings.py, then each
                // line of the file trimmed, here one and two. The first entry is selected.
                Assert.Equal(new object[] { Strings.ᡎᙃ, Strings.py, "one", "two" }, locales.Items.Cast<object>());
                Assert.Equal(0, locales.SelectedIndex);
            }
        }
        finally
        {
            File.Delete(options);
        }
    }
}
