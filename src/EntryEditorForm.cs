using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Formatting-options dialog of the rule editor. Its stored property values drive
/// XpathExtractorControl.FormatResultText. OK copies the controls into the properties, Cancel
/// drops the edits; the values persist between openings until ResetFields is called.
/// </summary>
internal class EntryEditorForm : Form
{
    public bool FormattingEnabled { get; set; }
    /// <summary>
    /// Conditions mode: true means every applicable condition must hold, false means any one.
    /// </summary>
    public bool AllConditionsRequired { get; set; }
    /// <summary>
    /// Condition records joined by Strings.byg, each with the fields Pattern, Negation,
    /// Formatter, MatchKind, IgnoreCase joined by Strings.ᝎᙎ.
    /// </summary>
    public string SerializedConditions { get; set; }
    public int RemovePreference { get; set; }
    public string RemoveText { get; set; }
    public int RemoveType { get; set; }
    public int RemoveBetweenPreference { get; set; }
    public string RemoveBetweenStart { get; set; }
    public string RemoveBetweenEnd { get; set; }
    public bool RemoveBetweenIncluding { get; set; }
    public int ReplacePreference { get; set; }
    public string ReplaceText { get; set; }
    public string ReplaceWith { get; set; }
    public int ReplaceBetweenPreference { get; set; }
    public string ReplaceBetweenStart { get; set; }
    public string ReplaceBetweenEnd { get; set; }
    public string ReplaceBetweenWith { get; set; }
    public bool ReplaceBetweenIncluding { get; set; }
    public int AppendStartPreference { get; set; }
    public string AppendStartText { get; set; }
    public int AppendEndPreference { get; set; }
    public string AppendEndText { get; set; }
    public int AppendAfterPreference { get; set; }
    public string AppendAfterText { get; set; }
    public string AppendAfterMatch { get; set; }
    public int AppendCountPreference { get; set; }
    public string AppendCountText { get; set; }
    public string AppendCountPosition { get; set; }

    private readonly TableLayoutPanel _table;
    private readonly DataGridView _grid;
    /// <summary>
    /// One action per field control: _restore pushes the property into the control, _store
    /// copies the control back into the property.
    /// </summary>
    private readonly List<Action> _restore = new List<Action>();
    private readonly List<Action> _store = new List<Action>();

    public EntryEditorForm()
    {
        Text = nameof(EntryEditorForm);
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        MinimizeBox = MaximizeBox = false;
        ClientSize = new System.Drawing.Size(480, 640);

        _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

        AddCheck(nameof(FormattingEnabled), () => FormattingEnabled, v => FormattingEnabled = v);
        AddCheck(nameof(AllConditionsRequired), () => AllConditionsRequired, v => AllConditionsRequired = v);
        AddSlot(nameof(RemovePreference), () => RemovePreference, v => RemovePreference = v);
        AddText(nameof(RemoveText), () => RemoveText, v => RemoveText = v);
        AddNumber(nameof(RemoveType), 0, 4, () => RemoveType, v => RemoveType = v);
        AddSlot(nameof(RemoveBetweenPreference), () => RemoveBetweenPreference, v => RemoveBetweenPreference = v);
        AddText(nameof(RemoveBetweenStart), () => RemoveBetweenStart, v => RemoveBetweenStart = v);
        AddText(nameof(RemoveBetweenEnd), () => RemoveBetweenEnd, v => RemoveBetweenEnd = v);
        AddCheck(nameof(RemoveBetweenIncluding), () => RemoveBetweenIncluding, v => RemoveBetweenIncluding = v);
        AddSlot(nameof(ReplacePreference), () => ReplacePreference, v => ReplacePreference = v);
        AddText(nameof(ReplaceText), () => ReplaceText, v => ReplaceText = v);
        AddText(nameof(ReplaceWith), () => ReplaceWith, v => ReplaceWith = v);
        AddSlot(nameof(ReplaceBetweenPreference), () => ReplaceBetweenPreference, v => ReplaceBetweenPreference = v);
        AddText(nameof(ReplaceBetweenStart), () => ReplaceBetweenStart, v => ReplaceBetweenStart = v);
        AddText(nameof(ReplaceBetweenEnd), () => ReplaceBetweenEnd, v => ReplaceBetweenEnd = v);
        AddText(nameof(ReplaceBetweenWith), () => ReplaceBetweenWith, v => ReplaceBetweenWith = v);
        AddCheck(nameof(ReplaceBetweenIncluding), () => ReplaceBetweenIncluding, v => ReplaceBetweenIncluding = v);
        AddSlot(nameof(AppendStartPreference), () => AppendStartPreference, v => AppendStartPreference = v);
        AddText(nameof(AppendStartText), () => AppendStartText, v => AppendStartText = v);
        AddSlot(nameof(AppendEndPreference), () => AppendEndPreference, v => AppendEndPreference = v);
        AddText(nameof(AppendEndText), () => AppendEndText, v => AppendEndText = v);
        AddSlot(nameof(AppendAfterPreference), () => AppendAfterPreference, v => AppendAfterPreference = v);
        AddText(nameof(AppendAfterText), () => AppendAfterText, v => AppendAfterText = v);
        AddText(nameof(AppendAfterMatch), () => AppendAfterMatch, v => AppendAfterMatch = v);
        AddSlot(nameof(AppendCountPreference), () => AppendCountPreference, v => AppendCountPreference = v);
        AddText(nameof(AppendCountText), () => AppendCountText, v => AppendCountText = v);
        AddText(nameof(AppendCountPosition), () => AppendCountPosition, v => AppendCountPosition = v);

        // One row per condition, columns in the serialized field order.
        _grid = new DataGridView { Dock = DockStyle.Bottom, Height = 160 };
        _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = nameof(XpathExtractorControl.FormatCondition.Pattern) });
        _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = nameof(XpathExtractorControl.FormatCondition.Negation) });
        _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = nameof(XpathExtractorControl.FormatCondition.Formatter), ValueType = typeof(int) });
        _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = nameof(XpathExtractorControl.FormatCondition.MatchKind), ValueType = typeof(int) });
        _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = nameof(XpathExtractorControl.FormatCondition.IgnoreCase) });

        var ok = new Button { Text = nameof(DialogResult.OK), DialogResult = DialogResult.OK };
        var cancel = new Button { Text = nameof(DialogResult.Cancel), DialogResult = DialogResult.Cancel };
        ok.Click += (s, e) => StoreControls();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        AcceptButton = ok;
        CancelButton = cancel;

        // Docking runs from the last control added, so the table fills what the others leave.
        Controls.Add(_table);
        Controls.Add(_grid);
        Controls.Add(buttons);

        ResetFields();
    }

    /// <summary>
    /// Clears every formatting field and puts the pass slots back to the loader's defaults
    /// (0 to 7 in FormatResultText's pass order), then shows these values in the controls.
    /// </summary>
    public void ResetFields()
    {
        FormattingEnabled = AllConditionsRequired = RemoveBetweenIncluding = ReplaceBetweenIncluding = false;
        SerializedConditions = RemoveText = RemoveBetweenStart = RemoveBetweenEnd = ReplaceText = ReplaceWith = ReplaceBetweenStart = ReplaceBetweenEnd = "";
        ReplaceBetweenWith = AppendStartText = AppendEndText = AppendAfterText = AppendAfterMatch = AppendCountText = AppendCountPosition = "";
        RemoveType = 0;
        RemovePreference = 0;
        RemoveBetweenPreference = 1;
        ReplacePreference = 2;
        ReplaceBetweenPreference = 3;
        AppendStartPreference = 4;
        AppendEndPreference = 5;
        AppendAfterPreference = 6;
        AppendCountPreference = 7;
        RestoreControls();
    }

    /// <summary>
    /// Pushes the stored property values into the dialog's controls.
    /// </summary>
    public void RestoreControls()
    {
        foreach (var restore in _restore)
            restore();
        _grid.Rows.Clear();
        // Records with fewer than five fields are skipped, as FormatResultText does.
        foreach (string record in (SerializedConditions ?? "").Split(new[] { Strings.byg }, StringSplitOptions.None))
        {
            string[] parts = record.Split(new[] { Strings.ᝎᙎ }, StringSplitOptions.None);
            if (parts.Length > 4)
                _grid.Rows.Add(parts[0], parts[1] == "1", ToInt(parts[2]), ToInt(parts[3]), parts[4] == "1");
        }
    }

    /// <summary>
    /// Each showing starts from the stored values, so edits dropped by Cancel do not reappear.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
        if (Visible)
            RestoreControls();
        base.OnVisibleChanged(e);
    }

    /// <summary>
    /// Copies every control into its property; rows with an empty pattern are dropped.
    /// </summary>
    private void StoreControls()
    {
        _grid.EndEdit();
        foreach (var store in _store)
            store();
        SerializedConditions = string.Join(Strings.byg, _grid.Rows.Cast<DataGridViewRow>()
            .Where(row => !row.IsNewRow && !string.IsNullOrEmpty(row.Cells[0].Value as string))
            .Select(row => string.Join(Strings.ᝎᙎ, row.Cells[0].Value,
                ToNumber(row.Cells[1].Value), ToNumber(row.Cells[2].Value),
                ToNumber(row.Cells[3].Value), ToNumber(row.Cells[4].Value))));
    }

    private static int ToInt(string text)
    {
        int value;
        int.TryParse(text, out value);
        return value;
    }

    /// <summary>
    /// Cell value as a number: a checkbox gives 1 or 0, an empty cell 0.
    /// </summary>
    private static int ToNumber(object value)
    {
        if (value is bool)
            return (bool)value ? 1 : 0;
        return Convert.ToInt32(value ?? 0);
    }

    private void AddRow(string name, Control control)
    {
        _table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
        _table.Controls.Add(control);
    }

    private void AddCheck(string name, Func<bool> get, Action<bool> set)
    {
        var box = new CheckBox { AutoSize = true };
        AddRow(name, box);
        _restore.Add(() => box.Checked = get());
        _store.Add(() => set(box.Checked));
    }

    private void AddText(string name, Func<string> get, Action<string> set)
    {
        var box = new TextBox { Dock = DockStyle.Fill };
        AddRow(name, box);
        _restore.Add(() => box.Text = get() ?? "");
        _store.Add(() => set(box.Text));
    }

    /// <summary>
    /// A pass slot: 0 to 7 give the pass order, -1 disables the pass.
    /// </summary>
    private void AddSlot(string name, Func<int> get, Action<int> set)
    {
        AddNumber(name, -1, 7, get, set);
    }

    /// <summary>
    /// A stored value outside min..max is shown as min.
    /// </summary>
    private void AddNumber(string name, int min, int max, Func<int> get, Action<int> set)
    {
        var box = new NumericUpDown { Minimum = min, Maximum = max };
        AddRow(name, box);
        _restore.Add(() => box.Value = (get() < min || get() > max) ? min : get());
        // Mono keeps typed text out of Value until the box validates, so OK reads what it shows.
        _store.Add(() => set((int)(decimal.TryParse(box.Text, out decimal typed) ? Math.Max(min, Math.Min(max, typed)) : box.Value)));
    }
}
