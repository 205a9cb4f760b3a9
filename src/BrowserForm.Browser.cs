using CefSharp;
using CefSharp.WinForms;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public partial class BrowserForm : Form, IContextMenuHandler
{
    private partial struct LoadingStateMachine
    {
        public int State;

        public BrowserForm Owner;

        public LoadingStateChangedEventArgs args;

        private LoadingStateHandler context;

        private TaskAwaiter<string> sourceAwaiter;

        public AsyncVoidMethodBuilder Builder;
    }

    /// <summary>
    /// Creates the browser in the toolbar container's content panel, makes the form its context-menu
    /// handler and the object the page's script calls back, and follows its address, title, status
    /// and loading state.
    /// </summary>
    private void InitializeBrowser()
    {
        browser = new ChromiumWebBrowser("") { Dock = DockStyle.Fill, MenuHandler = this };
        toolStripContainer.ContentPanel.Controls.Add(browser);
        browser.JavascriptObjectRepository.Register(nameof(BrowserForm), this, true);
        browser.AddressChanged += (sender, e) => PageUtilities.RunOnUiThread(this, new AddressChangedClosure { Owner = this, AddressArgs = e }.SetAddressText);
        browser.TitleChanged += (sender, e) => PageUtilities.RunOnUiThread(this, new TitleChangedClosure { Owner = this, TitleArgs = e }.SetTitle);
        browser.StatusMessage += (sender, e) => PageUtilities.RunOnUiThread(this, new StatusMessageClosure { Owner = this, StatusArgs = e }.ShowStatus);
        browser.LoadingStateChanged += OnLoadingStateChanged;
    }

    /// <summary>
    /// Starts the page-load handler of BrowserForm.PageLoad.cs for each change of the loading state.
    /// </summary>
    private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
    {
        LoadingStateMachine machine = new LoadingStateMachine { Owner = this, args = e, State = -1, Builder = AsyncVoidMethodBuilder.Create() };
        machine.Builder.Start(ref machine);
    }

    private void OnGoButtonClick(object sender, EventArgs e)
    {
        browser.Load(GetSearchText());
    }

    private void OnAddressKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
            browser.Load(GetSearchText());
    }

    private void OnBackClick(object sender, EventArgs e)
    {
        browser.Back();
    }

    private void OnForwardClick(object sender, EventArgs e)
    {
        browser.Forward();
    }

    /// <summary>
    /// Loads the page shown again.
    /// </summary>
    private void OnReloadClick(object sender, EventArgs e)
    {
        browser.Reload();
    }

    /// <summary>
    /// Sets the page's size to the number chosen in the toolbar's 0 to 9 list.
    /// </summary>
    private void OnPageSizeDropDownClosed(object sender, EventArgs e)
    {
        _ = browser.GetMainFrame().SetPageSize(pageSizeCombo.SelectedIndex);
    }

    /// <summary>
    /// Switches the page between browsing and editing: the caption says which, and the focused
    /// frame follows it.
    /// </summary>
    private void OnToggleClick(object sender, EventArgs e)
    {
        toggleButton.Text = toggleButton.Text == Strings.EditableText ? Strings.ឮᙈ : Strings.EditableText;
        new FrameScriptWaiter { Owner = this, Frame = browser.GetFocusedFrame() }.SetFrameEditable();
    }

    /// <summary>
    /// Shows the rule editor over the window. It uses neither argument (LoadRuleIntoEditor passes null).
    /// </summary>
    private void OnShowConsoleClick(object sender, EventArgs e)
    {
        dataModel.Show();
        dataModel.BringToFront();
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// F1 asks for help. Windows makes the key a help request by itself; Mono does not, so the key
    /// makes it here (and is then done with, so Windows makes no second one).
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData != Keys.F1)
            return base.ProcessCmdKey(ref msg, keyData);
        OnHelpRequested(new HelpEventArgs(MousePosition));
        return true;
    }

    private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
        hlpevent.Handled = true;
        using (AboutForm about = new AboutForm(Application.ProductVersion))
            about.ShowDialog(this);
    }

    private void HandleLayoutChanged(object sender, EventArgs e)
    {
        LayoutControls();
    }

    /// <summary>
    /// The three list panels share the height of the left panel between the options group and the
    /// buttons, in the designer's order from the top.
    /// </summary>
    private void LayoutControls()
    {
        int top = headerPanel.Bottom;
        int height = Math.Max(0, (saveButton.Top - top) / 3);
        foreach (Panel panel in new[] { gridColumnsPanel, middlePanel, bottomPanel })
        {
            panel.SetBounds(panel.Left, top, panel.Width, height);
            top += height;
        }
    }

    /// <summary>
    /// Gives the address box the toolbar's width that the other items leave.
    /// </summary>
    private void ResizeAddressBox()
    {
        int width = toolStrip.Width - toolStrip.Padding.Horizontal;
        foreach (ToolStripItem item in toolStrip.Items)
        {
            if (item != addressBox)
                width -= item.Width + item.Margin.Horizontal;
        }
        addressBox.Width = Math.Max(0, width - addressBox.Margin.Horizontal);
        // Mono lays the box out at its text box's preferred width, which follows the minimum size.
        addressBox.TextBox.MinimumSize = new System.Drawing.Size(addressBox.Width, 0);
    }

    private void SetBackState(bool enabled)
    {
        PageUtilities.RunOnUiThread(this, new BackButtonState { Owner = this, IsEnabled = enabled }.SetBackEnabled);
    }

    private void SetForwardState(bool enabled)
    {
        PageUtilities.RunOnUiThread(this, new ForwardButtonState { Owner = this, IsEnabled = enabled }.SetForwardEnabled);
    }

    /// <summary>
    /// The Go button can be used again once the page has loaded.
    /// </summary>
    private void UpdateLoadButton(bool isLoading)
    {
        goButton.Enabled = !isLoading;
    }

    /// <summary>
    /// Once a page has loaded, the page script runs in its main frame and the frame takes the edit
    /// mode of the toggle button. With wait set, returns whether the script ran.
    /// </summary>
    private bool AccessPageLoaded(bool isLoading, bool wait)
    {
        if (isLoading)
            return false;
        FrameScriptWaiter handler = new FrameScriptWaiter { Owner = this, Frame = browser.GetMainFrame() };
        handler.Frame.RunScript().ContinueWith(handler.OnFrameTaskCompleted);
        handler.SetFrameEditable();
        while (wait && IsHandleCreated && !handler.IsReady)
            Application.DoEvents();
        return handler.Value;
    }

    /// <summary>
    /// Runs a script in the page's focused frame, or in its main frame, and returns whether it ran.
    /// Before the window has its handle it does not wait and returns false.
    /// </summary>
    internal bool ExecuteScript(string script, bool focusedFrame)
    {
        BoolTaskWaiter waiter = new BoolTaskWaiter { Owner = this };
        (focusedFrame ? browser.GetFocusedFrame() : browser.GetMainFrame()).InjectScript(script).ContinueWith(waiter.OnBoolTaskCompleted);
        while (IsHandleCreated && !waiter.IsReady)
            Application.DoEvents();
        return waiter.Value;
    }

    /// <summary>
    /// Evaluates an XPath in the focused frame and returns its text; a failed script gives "".
    /// </summary>
    internal string QueryFocusedFrame(string xpath)
    {
        FocusedQueryClosure closure = new FocusedQueryClosure { Owner = this };
        browser.GetFocusedFrame().EvaluateQuery(xpath).ContinueWith(closure.OnQueryTaskCompleted);
        while (IsHandleCreated && !closure.IsReady)
            Application.DoEvents();
        return closure.Text;
    }

    /// <summary>
    /// Resolves an expression through the focused frame's script; a failed script gives "".
    /// </summary>
    internal string GetFocusedElementValue(string expression)
    {
        FocusedValueClosure closure = new FocusedValueClosure { Owner = this };
        browser.GetFocusedFrame().ReplaceText(expression).ContinueWith(closure.OnValueTaskCompleted);
        while (IsHandleCreated && !closure.IsResultReady)
            Application.DoEvents();
        return closure.ResultText;
    }

    /// <summary>
    /// The rule editor hides itself on OK while the page is in edit mode.
    /// </summary>
    internal bool IsHideOnRun()
    {
        return toggleButton.Text == Strings.EditableText;
    }

    /// <summary>
    /// Settings are read through the form and written through its parent.
    /// </summary>
    internal string ReadSetting(string section, string key, string defaultValue, int size, string filePath)
    {
        return _parent.ReadSetting(section, key, defaultValue, size, filePath);
    }

    private string GetTempFilePath(string fileName)
    {
        return Path.Combine(Path.GetTempPath(), fileName);
    }

    private string GetCommonDataFilePath(string fileName)
    {
        return ExtractionEngine.ResolvePath(fileName);
    }

    /// <summary>
    /// The inverse of SaveButton_Click: reads the general options back into their controls, and
    /// each name of every per-type name list back into a row of the list that holds that type.
    /// </summary>
    private void LoadSettings()
    {
        if (configPath == "")
            return;
        Func<string, string, string> read = (section, key) => _parent.ReadSetting(section, key, "", 10000, configPath);
        fileNameTextBox.Text = read(Strings.ᢎᙄ, Strings.ᢾᙄ);
        pathBox.Text = read(Strings.ᢒᙄ, Strings.ᢔᙄ);
        int locale = localeCombo.Items.IndexOf(read(Strings.ᢖᙄ, Strings.ᢀᙄ));
        if (locale >= 0)
            localeCombo.SelectedIndex = locale;
        string mode = read(Strings.ᢚᙄ, Strings.ᢙᙄ);
        actionComboBox.SelectedIndex = mode == Strings.ᙘᙇ ? 1 : mode == Strings.ᙎᙇ ? 2 : 0;
        cacheCheck.Checked = read(Strings.ᢞᙄ, Strings.ᢠᙄ) == Strings.ᢤᙄ;
        autoRefreshCheck.Checked = read(Strings.ᢦᙄ, Strings.ᢨᙄ) == Strings.wa;
        headerCheck.Checked = read(Strings.wc, Strings.ᢰᙄ) == Strings.ᣂᙄ;
        autoScrollCheck.Checked = read(Strings.ᣄᙄ, Strings.ᣆᙄ) == Strings.ᣊᙄ;
        retryCheck.Checked = read(Strings.ᣘᙄ, Strings.ᣎᙄ) == Strings.ᣒᙄ;
        cookiesCheck.Checked = read(Strings.ᣔᙄ, Strings.ᣖᙄ) == Strings.ᣚᙄ;

        // Each type: the section and key of its name list, the section of its rows, and its list
        // (as UpdateRowFromBrowser chooses it).
        var types = new[]
        {
            Tuple.Create(Strings.aiy, Strings.aja, Strings.ᣤᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ajc, Strings.ᥘᙆ, Strings.xd, listViewGridColumns),
            Tuple.Create(Strings.ajf, Strings.ajg, Strings.ᣪᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥒᙆ, Strings.ᥔᙆ, Strings.ᣰᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥖᙆ, Strings.ajh, Strings.ᤄᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥚᙆ, Strings.ᥙᙆ, Strings.ᤊᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥞᙆ, Strings.ᥠᙆ, Strings.wf, listViewNextPageItems),
            Tuple.Create(Strings.ᥢᙆ, Strings.ᥤᙆ, Strings.ᤖᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥦᙆ, Strings.ᥨᙆ, Strings.ᤙᙄ, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥪᙆ, Strings.ᥬᙆ, Strings.wl, listViewNonExtractionItems),
            Tuple.Create(Strings.ajj, Strings.ᥰᙆ, Strings.wr, listViewNonExtractionItems),
            Tuple.Create(Strings.ᥲᙆ, Strings.ᙂᙇ, Strings.wx, listViewNonExtractionItems)
        };
        foreach (var type in types)
        {
            foreach (string name in read(type.Item1, type.Item2).Split('|'))
            {
                if (name != "")
                    AddExtractedItem(type.Item3, name, type.Item4);
            }
        }
    }
}
