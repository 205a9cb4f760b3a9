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
    public bool HasData { get; set; }
    /// <summary>
    /// Conditions mode: true means every applicable condition must hold, false means any one.
    /// </summary>
    public bool ExportEnabled { get; set; }
    /// <summary>
    /// Condition records joined by Strings.byg, each with the fields Pattern, Negation,
    /// Formatter, MatchKind, IgnoreCase joined by Strings.ᝎᙎ.
    /// </summary>
    public string SerializedEntries { get; set; }
    public int PriorityIndex { get; set; }
    public string Comment { get; set; }
    public int ModeIndex { get; set; }
    public int SequenceIndex { get; set; }
    public string Prefix { get; set; }
    public string Suffix { get; set; }
    public bool AliasEnabled { get; set; }
    public int GroupIndex { get; set; }
    public string RangeStart { get; set; }
    public string RangeEnd { get; set; }
    public int RankIndex { get; set; }
    public string Source { get; set; }
    public string Limit { get; set; }
    public string Weight { get; set; }
    public bool StrictEnabled { get; set; }
    public int TierIndex { get; set; }
    public string Description { get; set; }
    public int GradeIndex { get; set; }
    public string Path { get; set; }
    public int StepIndex { get; set; }
    public string Key { get; set; }
    public string Note { get; set; }
    public int PointIndex { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }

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

        AddCheck(nameof(HasData), () => HasData, v => HasData = v);
        AddCheck(nameof(ExportEnabled), () => ExportEnabled, v => ExportEnabled = v);
        AddSlot(nameof(PriorityIndex), () => PriorityIndex, v => PriorityIndex = v);
        AddText(nameof(Comment), () => Comment, v => Comment = v);
        AddNumber(nameof(ModeIndex), 0, 4, () => ModeIndex, v => ModeIndex = v);
        AddSlot(nameof(SequenceIndex), () => SequenceIndex, v => SequenceIndex = v);
        AddText(nameof(Prefix), () => Prefix, v => Prefix = v);
        AddText(nameof(Suffix), () => Suffix, v => Suffix = v);
        AddCheck(nameof(AliasEnabled), () => AliasEnabled, v => AliasEnabled = v);
        AddSlot(nameof(GroupIndex), () => GroupIndex, v => GroupIndex = v);
        AddText(nameof(RangeStart), () => RangeStart, v => RangeStart = v);
        AddText(nameof(RangeEnd), () => RangeEnd, v => RangeEnd = v);
        AddSlot(nameof(RankIndex), () => RankIndex, v => RankIndex = v);
        AddText(nameof(Source), () => Source, v => Source = v);
        AddText(nameof(Limit), () => Limit, v => Limit = v);
        AddText(nameof(Weight), () => Weight, v => Weight = v);
        AddCheck(nameof(StrictEnabled), () => StrictEnabled, v => StrictEnabled = v);
        AddSlot(nameof(TierIndex), () => TierIndex, v => TierIndex = v);
        AddText(nameof(Description), () => Description, v => Description = v);
        AddSlot(nameof(GradeIndex), () => GradeIndex, v => GradeIndex = v);
        AddText(nameof(Path), () => Path, v => Path = v);
        AddSlot(nameof(StepIndex), () => StepIndex, v => StepIndex = v);
        AddText(nameof(Key), () => Key, v => Key = v);
        AddText(nameof(Note), () => Note, v => Note = v);
        AddSlot(nameof(PointIndex), () => PointIndex, v => PointIndex = v);
        AddText(nameof(Title), () => Title, v => Title = v);
        AddText(nameof(Code), () => Code, v => Code = v);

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
        HasData = ExportEnabled = AliasEnabled = StrictEnabled = false;
        SerializedEntries = Comment = Prefix = Suffix = RangeStart = RangeEnd = Source = Limit = "";
        Weight = Description = Path = Key = Note = Title = Code = "";
        ModeIndex = 0;
        PriorityIndex = 0;
        SequenceIndex = 1;
        GroupIndex = 2;
        RankIndex = 3;
        TierIndex = 4;
        GradeIndex = 5;
        StepIndex = 6;
        PointIndex = 7;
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
        foreach (string record in (SerializedEntries ?? "").Split(new[] { Strings.byg }, StringSplitOptions.None))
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
        SerializedEntries = string.Join(Strings.byg, _grid.Rows.Cast<DataGridViewRow>()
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
