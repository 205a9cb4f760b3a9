/*
 * A Windows Forms panel for building one extraction entry against a page shown in a host
 * BrowserForm: an XPath box with result tabs, pickers for action, field and agent, option check
 * boxes, value bounds, a regex box and two URL lists. Most user changes are sent to the browser at
 * once as script strings through _browser.ExecuteScript, and the browser's answers come back
 * through ShowXpathResult, ShowHtmlSource, ShowTextResult and FormatResultText. FormatResultText
 * removes duplicates, applies a line limit and a regex filter, then runs up to eight ordered
 * formatting operations whose settings and conditions live in an EntryEditorForm. The two URL
 * lists are loaded from settings in RestoreSession and written back by SaveUrls after each move
 * between them. Public getters and setters let the host load and read an entry, while load-time
 * layout and caption dragging position the panel itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RentaLia;
using System.Linq;
using Microsoft.VisualBasic;
using Keys = System.Windows.Forms.Keys;

/// <summary>
/// Each instance is bound to the BrowserForm given to its constructor; every script call and every
/// setting read goes through that form.
/// </summary>
public class XpathExtractorControl : UserControl
{
    /// <summary>
    /// Host form that receives every script this control sends and supplies settings, search text
    /// and page queries; it must be set before RestoreSession or any handler that sends a script.
    /// </summary>
    private BrowserForm _browser;
    /// <summary>
    /// Public flag that this class only ever clears, after each move between the two URL lists.
    /// </summary>
    public bool IsPending;

    // the string containing Xpath, if set
    private string _savedXpath = "";
    /// <summary>
    /// Formatting dialog created once per control; its properties hold the removal, replacement,
    /// insertion and condition settings that FormatResultText reads, and Dispose releases it.
    /// </summary>
    private EntryEditorForm _entryEditor = new EntryEditorForm();
    /// <summary>
    /// Set by SetEditMode and cleared by ResetForm; together with _savedXpath it lets
    /// ShowXpathResult combine an earlier XPath with a new one.
    /// </summary>
    private bool _keepXpath;
    /// <summary>
    /// Mouse position at the left-button press, in the coordinates of whichever control received
    /// the press.
    /// </summary>
    private Point _dragStart;
    /// <summary>
    /// Control moved by the caption drag; the constructor points it at this control, so the whole
    /// panel moves.
    /// </summary>
    private Control _dragTarget;
    /// <summary>
    /// True between a left-button press and its release on a drag surface; Caption_MouseMove does
    /// nothing while it is false.
    /// </summary>
    private bool _dragging;

    #region Controls

    /// <summary>
    /// Designer component container; Dispose releases it when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ComboBox cmbNumber;
    private Label lblNumber;
    private CheckBox chkOption1;
    private CheckBox chkOption2;
    private CheckBox chkOption3;
    private CheckBox chkOption4;
    private CheckBox chkOption5;
    private CheckBox chkOption6;
    private CheckBox chkOption7;
    private TextBox txtNotes;
    private CheckBox chkFilter;
    private CheckBox chkOption8;
    private ComboBox cmbAgent;
    private Button btnCancelEdit;
    private TextBox txtStatus;
    private ListView lvLinks;
    private Button btnMoveLeft;
    public ListView SelectedListView;
    private Button btnMoveRight;
    private TextBox txtExpression;
    private Label lblExpression;
    private TextBox txtDefaultValue;
    private TextBox txtConditions;
    private Label lblDefaultValue;
    private ComboBox cmbDelay;
    private CheckBox chkDelay;
    private Label lblConditions;
    private Label lblDefaultHint;
    private Label lblMode;
    private TextBox txtMinValue;
    private Label lblMinValue;
    private Label lblAgent;
    private GroupBox grpLinks;
    private Button btnClose;
    private Button btnOk;
    private ComboBox cmbFields;
    private Label lblAction;
    private ComboBox cmbMode;
    private Label lblFields;
    private TextBox txtName;
    private TabControl tabResults;
    private TabPage tabXpath;
    private CheckBox chkScriptMode;
    private Label lblXpathHint;
    private Label lblXpath;
    private Button btnTest;
    private TextBox txtXpath;
    private TabPage tabResult;
    private TabPage tabHtml;
    private TabPage tabText;
    private TabPage tabLogs;
    private RichTextBox rtbLogs;
    private GroupBox grpSettings;
    private Label lblName;
    private Panel pnlTabs;
    private ComboBox cmbAction;
    private GroupBox grpAction;
    private CheckBox chkParameter;
    private Label lblNodes;
    private ComboBox cmbNodes;
    private ComboBox cmbIndex;
    private Label lblIndex;
    private Label lblTitle;
    private Button btnCloseTitle;
    private Panel pnlTitle;
    private PictureBox picTitle;
    private Panel pnlConditions;
    private Panel pnlExpression;
    private CheckBox chkRight;
    private Panel pnlNotes;
    private Label lblNotes;
    private CheckBox chkMiddle;
    private Label lblFormattingHint;
    private Button btnTestExpression;
    private Button btnTestNotes;
    private RichTextBox rtbResult;
    private RichTextBox rtbHtml;
    private RichTextBox rtbText;
    private Label lblRegex;
    private TextBox txtRegex;
    private Button btnFormatting;
    private CheckBox chkFilterMatch;
    private PictureBox picEmail;
    private PictureBox picPhone;
    private CheckBox chkRegex;
    private CheckBox chkContains;
    private CheckBox chkSpecial;
    private TextBox txtMaxValue;
    private Label lblMaxValue;
    private TextBox txtLimit;
    private CheckBox chkDistinct;
    private Label lblLimit;

    #endregion

    /// <summary>
    /// Builds the designer controls and then configures them; the whole body sits in one try with
    /// an empty catch, so an exception at any step skips every step after it without a message.
    /// </summary>
    public XpathExtractorControl(BrowserForm parent)
    {
        InitializeComponent();
        try
        {
            // The designer turns shortcuts off for the XPath box; they are turned back on only
            // when the setting read here contains the given token.
            txtXpath.ShortcutsEnabled = parent.ReadSetting(Strings.ᤞᙍ, Strings.bwt, Strings.bwv, 100, ExtractionEngine.ResolvePath(Strings.bwx)).Contains(Strings.bwz);

            // Both fields are set before RestoreSession and the combo box selections below,
            // because those paths call into _browser.
            _dragTarget = this;
            _browser = parent;

            //hide logs tab
            tabResults.TabPages.Remove(tabLogs);
            // Each result box fills its tab page and the tab control fills its panel, so the
            // results grow with the control.
            tabResults.Dock = DockStyle.Fill;
            rtbResult.Dock = DockStyle.Fill;
            rtbHtml.Dock = DockStyle.Fill;
            rtbText.Dock = DockStyle.Fill;
            rtbLogs.Dock = DockStyle.Fill;

            //init lvLinks
            ColumnHeader ColURL = new ColumnHeader() { Text = Strings.bxb, Width = lvLinks.Width - 30 };
            // A single column, as wide as the list less 30 pixels, holds the URL text.
            lvLinks.Columns.AddRange(new ColumnHeader[] { ColURL });
            lvLinks.View = View.Details;
            lvLinks.GridLines = true;
            lvLinks.FullRowSelect = true;
            // Ascending sorting keeps the list alphabetical, so SaveUrls writes entries in that
            // order and not in the order they were added.
            lvLinks.Sorting = SortOrder.Ascending;

            //init extracted links list
            ColumnHeader ColExtractedURL = new ColumnHeader() { Text = Strings.bxd, Width = SelectedListView.Width - 30 };
            SelectedListView.Columns.AddRange(new ColumnHeader[] { ColExtractedURL });
            SelectedListView.View = View.Details;
            SelectedListView.GridLines = true;
            SelectedListView.FullRowSelect = true;
            SelectedListView.Sorting = SortOrder.Ascending;
            // Dark green text sets the selected list apart from the available list; both lists are
            // then filled from the saved settings.
            SelectedListView.ForeColor = Color.DarkGreen;

            //restore urls from previous session
            RestoreSession();

            // Each action pairs a display text with a value string; the handlers compare these
            // values, for example "8" and "7" in cmbAction_SelectedIndexChanged, so changing a
            // value changes which controls are shown.
            var items = new[] {
                new KeyValueItem<string, string>(Strings.bxf, "1"),
                new KeyValueItem<string, string>(Strings.bxh, "2"),
                new KeyValueItem<string, string>(Strings.bxj, "4"),
                new KeyValueItem<string, string>(Strings.bxl, "9"),
                new KeyValueItem<string, string>(Strings.bxn, "6"),
                new KeyValueItem<string, string>(Strings.bxp, Strings.bxr),
                new KeyValueItem<string, string>(Strings.bxt, Strings.bxv),
                new KeyValueItem<string, string>(Strings.ᥘᙍ, "8"),
                new KeyValueItem<string, string>(Strings.bxy, "3"),
                new KeyValueItem<string, string>(Strings.bxz, "5"),
                new KeyValueItem<string, string>(Strings.ᥒᙍ, "7"),
                new KeyValueItem<string, string>(Strings.ᥔᙍ, Strings.ᥖᙍ),
                new KeyValueItem<string, string>(Strings.bya, Strings.ᥚᙍ),
                new KeyValueItem<string, string>(Strings.ᥙᙍ, Strings.ᥞᙍ),
                new KeyValueItem<string, string>(Strings.ᥠᙍ, Strings.ᥢᙍ),
                new KeyValueItem<string, string>(Strings.ᥤᙍ, Strings.ᥦᙍ),
                new KeyValueItem<string, string>(Strings.ᥨᙍ, Strings.ᥪᙍ)
            };

            cmbAction.DataSource = items;
            cmbAction.DisplayMember = Strings.ᥬᙍ;
            cmbAction.ValueMember = Strings.byc;
            // Selecting index 1 raises cmbAction_SelectedIndexChanged, which already sends a
            // script through _browser.
            cmbAction.SelectedIndex = 1;

            cmbAgent.SelectedIndex = 0;

            // Index 0 of the field list is a placeholder: ApplySelectedField returns an empty name
            // for it, RemoveFieldItem never removes it and the selection handler sends a fixed
            // script for it.
            cmbFields.Items.Add(new KeyValuePair<string, string>(Strings.ᥰᙍ, Strings.ᥲᙍ));
            cmbFields.DisplayMember = Strings.ᙂᙎ;
            cmbFields.ValueMember = Strings.ᙄᙎ;
            cmbFields.SelectedIndex = 0;

            cmbMode.SelectedIndex = 0;
            // The default value box stays disabled until an action whose value enables it is
            // chosen.
            txtDefaultValue.Enabled = false;
            cmbNumber.SelectedIndex = 0;

            // Index 4 selects the item "5"; like the other selections here it raises a handler
            // that sends the value to the browser.
            cmbIndex.SelectedIndex = 4;
            // Delay choices are the strings "0" to "499", so index 5 below is the item "5".
            for (int i = 0; i < 500; i++)
                cmbDelay.Items.Add(i.ToString());
            cmbDelay.SelectedIndex = 5;
        }
        catch { }
    }

    //fill controls from previous session
    private void RestoreSession()
    {
        // Each saved list is one string of entries joined by '!'; a URL that itself contains '!'
        // therefore comes back as several entries.
        try
        {
            // An empty setting leaves the selected list empty and skips the loop.
            var strUrls = _browser.ReadSetting(Strings.ᙈᙎ, Strings.ᙊᙎ, "", 20000, ExtractionEngine.ResolvePath(Strings.ᙘᙎ));

            if (!string.IsNullOrEmpty(strUrls))
            {
                foreach (string strurl in strUrls.Split('!'))
                {
                    // An entry already in the list, in any case, is skipped, so repeated entries
                    // in the saved string appear once.
                    if (!SelectedListView.Items.Cast<ListViewItem>().Any(item => string.Compare(item.Text, strurl, true) == 0))
                        SelectedListView.Items.Add(new ListViewItem(strurl));
                }
            }

            strUrls = _browser.ReadSetting(Strings.ᙎᙎ, Strings.ᙾᙎ, "", 20000, ExtractionEngine.ResolvePath(Strings.ᙒᙎ));
            if (!string.IsNullOrEmpty(strUrls))
            {
                foreach (string strurl in strUrls.Split('!'))
                {
                    // Same case-insensitive duplicate check as above, applied to the available
                    // list.
                    if (!lvLinks.Items.Cast<ListViewItem>().Any(item => string.Compare(item.Text, strurl, true) == 0))
                        lvLinks.Items.Add(new ListViewItem(strurl));
                }
            }

            var strAgents = _browser.ReadSetting(Strings.ᙔᙎ, Strings.ᙖᙎ, "", 20000, ExtractionEngine.ResolvePath(Strings.ᙀᙎ));
            if (strAgents != "")
                strUrls = strUrls + "!" + strAgents;
            // Setting DataSource replaces the designer items of the agent list; any exception in
            // this method is shown with its stack trace and not rethrown.
            cmbAgent.DataSource = strUrls.Split('!');
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Rebuilds both '!'-joined strings from the lists and writes each through SaveSetting; an
    /// empty list writes an empty string.
    /// </summary>
    private void SaveUrls()
    {
        try
        {
            //Save urls
            var strUrls = "";

            // Items are visited in the list's current sorted order, which becomes the saved order.
            foreach (ListViewItem lvi in SelectedListView.Items)
            {
                // An item that equals an entry already written is skipped. For example, with
                // "a.com!b.com" already built, "b.com" is skipped but "com" is kept.
                if (!("!" + strUrls + "!").Contains("!" + lvi.Text + "!"))
                {
                    if (strUrls == "") strUrls = lvi.Text;
                    else strUrls += "!" + lvi.Text;
                }
            }

            // The selected list is written first; the string is then reset and rebuilt from the
            // available list.
            SaveSetting(Strings.ᙚᙎ, strUrls);

            strUrls = "";

            foreach (ListViewItem lvi in lvLinks.Items)
            {
                // Same exact, case-sensitive check as for the selected list, while RestoreSession
                // ignores case: "A.com" and "a.com" are both written here, but only the first read
                // back is kept.
                if (!("!" + strUrls + "!").Contains("!" + lvi.Text + "!"))
                {
                    if (strUrls == "") strUrls = lvi.Text;
                    else strUrls += "!" + lvi.Text;
                }
            }

            SaveSetting(Strings.ᙙᙎ, strUrls);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Writes through the host form's parent and not through _browser itself; a failure is shown in
    /// a message box and not rethrown, so the caller continues.
    /// </summary>
    private void SaveSetting(string key, string value)
    {
        try
        {
            _browser._parent.WriteSetting(Strings.ᙞᙎ, key, value, ExtractionEngine.ResolvePath(Strings.ᙠᙎ));
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Each list is cleared inside Invoke, so the removal runs on the thread that owns the control;
    /// Invoke needs the control's handle to exist, and an exception from it ends in the message
    /// box.
    /// </summary>
    private void ClearLists()
    {
        try
        {
            lvLinks.Invoke(new MethodInvoker(
            delegate ()
            {
                // Items are removed from the last index down, so a removal never shifts an index
                // still to be visited.
                for (int i = (lvLinks.Items.Count - 1); i >= 0; --i)
                {
                    var lvi = lvLinks.Items[i];
                    lvLinks.Items.Remove(lvi);
                }
            }));

            SelectedListView.Invoke(new MethodInvoker(
            delegate ()
            {
                for (int i = (SelectedListView.Items.Count - 1); i >= 0; --i)
                {
                    var lvi = SelectedListView.Items[i];
                    SelectedListView.Items.Remove(lvi);
                }
            }));
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Moves each selected entry from the selected list back to the available list by adding a new
    /// item with the same text and removing the old one; double-clicking the selected list calls
    /// this too.
    /// </summary>
    private void btnMoveLeft_Click(object sender, EventArgs e)
    {
        try
        {
            foreach (ListViewItem item in SelectedListView.SelectedItems)
            {
                lvLinks.Items.Add(new ListViewItem(item.Text));
                SelectedListView.Items.Remove(item);
            }

            // After a move the lists are saved, IsPending is cleared and the stored script runs,
            // in that order; this happens even when nothing was selected.
            SaveUrls();
            IsPending = false;
            RunStoredScript();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Mirror of btnMoveLeft_Click in the other direction; double-clicking the available list calls
    /// it too.
    /// </summary>
    private void btnMoveRight_Click(object sender, EventArgs e)
    {
        try
        {
            foreach (ListViewItem item in lvLinks.SelectedItems)
            {
                SelectedListView.Items.Add(new ListViewItem(item.Text));
                lvLinks.Items.Remove(item);
            }
            SaveUrls();
            IsPending = false;
            RunStoredScript();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Reads a stored key path from the settings and sends it to the browser between two fixed
    /// script parts; an error appears in a warning box owned by this control.
    /// </summary>
    private void RunStoredScript()
    {
        try
        {
            string keyPath = _browser.ReadSetting(Strings.ᙢᙎ, Strings.ᙤᙎ, "", 20000, ExtractionEngine.ResolvePath(Strings.ᙦᙎ));
            string script = Strings.ᙨᙎ + keyPath + Strings.ᙪᙎ;
            _browser.ExecuteScript(script, true);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, Strings.ᙬᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// The constructor removes the logs tab, so this writes nothing unless that tab is added back
    /// to tabResults; once the box's length passes the limit in the code it is emptied before the
    /// new line is added, and all errors are swallowed.
    /// </summary>
    public void AppendLog(string logsTxt)
    {
        try
        {
            if (tabLogs != null && tabResults.Contains(tabLogs))
            {
                if (rtbLogs.TextLength > 2047483647) rtbLogs.Text = "";
                rtbLogs.AppendText(logsTxt + Environment.NewLine);
            }
        }
        catch { }
    }

    /// <summary>
    /// Shows an XPath received from the browser with its separator turned into a blank line. In
    /// edit mode with keeping on, a saved XPath that differs from the incoming one leads to the
    /// inner choice, which can place the saved XPath before the new one; in every other case the
    /// new value alone replaces the box text.
    /// </summary>
    public void ShowXpathResult(string XpathVal)
    {
        try
        {
            if (btnOk.Text == Strings.bye && _savedXpath != "" && _keepXpath && _savedXpath != XpathVal.Replace(Strings.ᙰᙎ, Environment.NewLine + Environment.NewLine).Trim())
                txtXpath.Text = (btnOk.Text == Strings.ᙲᙎ && _keepXpath) ? (_savedXpath + Strings.ᝄᙎ + XpathVal.Replace(Strings.ᝆᙎ, Environment.NewLine + Environment.NewLine)) : (XpathVal.Replace(Strings.ᝂᙎ, Environment.NewLine + Environment.NewLine));
            else txtXpath.Text = XpathVal.Replace(Strings.ᝈᙎ, Environment.NewLine + Environment.NewLine);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Replaces the status box text; the box is read-only and this is the only place in the class
    /// that sets it.
    /// </summary>
    public void SetStatusText(string Val)
    {
        try
        {
            txtStatus.Text = Val;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Treats each non-blank line of the regex box as a case-insensitive pattern and collects every
    /// non-empty match of every pattern, trimmed and joined by single spaces, pattern by pattern.
    /// For example, "a1 b22" with the pattern \d+ gives "1 22". With no match, or when an invalid
    /// pattern makes Regex throw, the input comes back unchanged.
    /// </summary>
    private string ApplyRegexFilter(string str)
    {
        try
        {
            string joinedMatches = "";
            // Splitting on '\n' leaves a trailing '\r' on Windows lines, which the Trim calls
            // remove before a pattern is used.
            foreach (var pattern in (txtRegex.Text.Trim().Split('\n')))
                if (!string.IsNullOrEmpty(pattern.Trim()))
                {
                    MatchCollection matches = Regex.Matches(str, pattern.Trim(), RegexOptions.IgnoreCase);
                    if (matches != null)
                        foreach (Match m in matches)
                            if (!string.IsNullOrEmpty(m.Value))
                                joinedMatches += (joinedMatches == "") ? m.Value.Trim() : (" " + m.Value.Trim());
                }
            if (!string.IsNullOrEmpty(joinedMatches)) return joinedMatches;
        }
        catch { }
        return str;
    }

    /// <summary>
    /// Decides whether formatting pass 'passNumber' (1 to 8) may touch dataString. A condition with
    /// Formatter 0 counts for every pass. With no condition for this pass the result is true.
    /// Otherwise, when AllConditionsRequired is false, one satisfied condition is enough. When
    /// AllConditionsRequired is true, every applicable condition must be satisfied.
    /// </summary>
    private bool IsFormattingApplicable(List<FormatCondition> CondList, int passNumber, string dataString)
    {
        // The counters include only conditions whose Formatter is this pass or 0; all other
        // conditions are ignored.
        int satisfiedCount = 0;
        int numberOfApplicable = 0;
        bool hasApplicable = false;
        foreach (var cond in CondList)
            if ((cond.Formatter == passNumber || cond.Formatter == 0))
            {
                numberOfApplicable++;
                hasApplicable = true;
                // Negation 0 counts a condition when its test holds and Negation 1 when it fails;
                // any other Negation, MatchKind or IgnoreCase value makes the condition applicable
                // but never satisfied.
                if (cond.Negation == 0)
                {
                    if (cond.MatchKind == 0 && cond.IgnoreCase == 1 && dataString.ToLower().StartsWith(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 0 && cond.IgnoreCase == 0 && dataString.StartsWith(cond.Pattern))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 1 && cond.IgnoreCase == 1 && dataString.ToLower().EndsWith(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 1 && cond.IgnoreCase == 0 && dataString.EndsWith(cond.Pattern))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 2 && cond.IgnoreCase == 1 && dataString.ToLower().Contains(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 2 && cond.IgnoreCase == 0 && dataString.Contains(cond.Pattern))
                        satisfiedCount += 1;
                }
                else
                if (cond.Negation == 1)
                {
                    if (cond.MatchKind == 0 && cond.IgnoreCase == 1 && !dataString.ToLower().StartsWith(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 0 && cond.IgnoreCase == 0 && !dataString.StartsWith(cond.Pattern))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 1 && cond.IgnoreCase == 1 && !dataString.ToLower().EndsWith(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 1 && cond.IgnoreCase == 0 && !dataString.EndsWith(cond.Pattern))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 2 && cond.IgnoreCase == 1 && !dataString.ToLower().Contains(cond.Pattern.ToLower()))
                        satisfiedCount += 1;
                    else
                    if (cond.MatchKind == 2 && cond.IgnoreCase == 0 && !dataString.Contains(cond.Pattern))
                        satisfiedCount += 1;
                }
            // This check runs after each applicable condition, so in any-condition mode the first
            // satisfied one returns true without looking at the rest.
            if ((hasApplicable) && satisfiedCount > 0 && !_entryEditor.AllConditionsRequired)
                return true;
        }
        // In all-conditions mode every applicable condition must count: two applicable and one
        // satisfied gives 1 against 2, and the next line returns false.
        if (_entryEditor.AllConditionsRequired && hasApplicable && satisfiedCount == numberOfApplicable) return true;
        if (hasApplicable) return false;
        // Reached only when no condition applies to this pass, which lets the formatting go ahead.
        return true;

    }

    /// <summary>
    /// Builds the Result tab text from raw extracted text in fixed stages: duplicate removal, line
    /// limit, condition parsing, regex filtering, then the ordered formatting passes. Any
    /// exception, such as an unparsable limit or condition number, ends the method in a message box
    /// and leaves the Result box as it was.
    /// </summary>
    public void FormatResultText(string textData)
    {
        try
        {
            //Remove duplicates
            if (chkDistinct.Checked)
            {
                // Distinct compares the raw split lines before trimming, so "a" and "a " both
                // survive though both are written as "a"; blank lines are dropped and each kept
                // line is trimmed and followed by the separator string.
                var lines = (textData.Split('\n')).Distinct();

                textData = "";
                foreach (var line in lines)
                    if (line.Trim().Length > 0)
                    {
                        try
                        {
                            textData = textData + line.Trim() + Strings.ᝊᙎ;
                        }
                        catch { }
                    }
            }

            // A limit of 0 or an empty box skips this step; a number too large for int makes
            // int.Parse throw and ends the whole method.
            if ((txtLimit.Text.Trim().Length > 0) && (int.Parse(txtLimit.Text.Trim()) > 0))
            {
                int maxLines = int.Parse(txtLimit.Text.Trim());
                int count = 0;

                // Only non-blank lines count toward the limit: with a limit of 3 and five
                // non-blank lines, the first three are kept, joined by new lines and not trimmed.
                var lines = textData.Split('\n');

                textData = "";

                foreach (var line in lines)
                    if (line.Trim().Length > 0)
                    {
                        try
                        {
                            if (count < maxLines)
                            {
                                count++;
                                textData += (textData == "") ? line : (Environment.NewLine + line);
                            }
                        }
                        catch { }
                    }
            }

            // Conditions come from the editor's serialized string: records are split on one
            // separator and fields on another, in the order Pattern, Negation, Formatter,
            // MatchKind, IgnoreCase.
            var CondList = new List<FormatCondition>();
            if (!string.IsNullOrEmpty(_entryEditor.SerializedConditions))
            {
                var textConds = _entryEditor.SerializedConditions.Split(new[] { Strings.byg }, StringSplitOptions.None);
                foreach (string textCond in textConds)
                {
                    string[] parts = textCond.Split(new[] { Strings.ᝎᙎ }, StringSplitOptions.None);
                    // A record with fewer than five fields is skipped; a non-numeric field in a
                    // full record makes Convert.ToInt32 throw and ends the method.
                    if (parts.Length > 4)
                    {
                        var cond = new FormatCondition();
                        cond.Pattern = parts[0];
                        cond.Negation = System.Convert.ToInt32(parts[1]);
                        cond.Formatter = System.Convert.ToInt32(parts[2]);
                        cond.MatchKind = System.Convert.ToInt32(parts[3]);
                        cond.IgnoreCase = System.Convert.ToInt32(parts[4]);
                        CondList.Add(cond);
                    }
                }
            }

            // With a regex set and non-blank text, the trimmed text has its separator turned into
            // new lines and is then reduced to the regex matches; otherwise only the separator is
            // replaced.
            var filteredText = (!string.IsNullOrEmpty(txtRegex.Text.Trim()) && !string.IsNullOrEmpty(textData.Trim())) ? ApplyRegexFilter(textData.Trim().Replace(Strings.byj, Environment.NewLine)) : textData.Replace(Strings.byh, Environment.NewLine);

            // Formatting is applied only when it is enabled in the editor. Otherwise the filtered text
            // is shown as it is.
            if (_entryEditor.FormattingEnabled && !string.IsNullOrEmpty(filteredText))
            {
                // Each non-blank line is trimmed and run through eight iterations, i from 0 to 7;
                // an operation runs in the iteration equal to its Preference, so Preference sets
                // the order. With AppendStartPreference 0 and RemovePreference 2, the prefix is
                // added before the removal sees the line. A Preference outside 0 to 7 never runs.
                var lines = filteredText.Split('\n');
                string formattedText = "";
                foreach (var line in lines)
                    if (!string.IsNullOrEmpty(line.Trim()))
                    {
                        var formattedLine = line.Trim();
                        // Within one iteration the order is fixed: remove, remove between,
                        // replace, replace between, prefix, suffix, insert after a match, insert
                        // at a position; each checks IsFormattingApplicable with its own pass
                        // number, 1 to 8 in that order, and only when conditions exist.
                        for (int i = 0; i < 8; i++)
                        {
                            // Removal with a mode other than 0 cuts the line around the first or
                            // last occurrence of RemoveText. Mode 0, handled in the else branch,
                            // deletes every occurrence.
                            if (_entryEditor.RemovePreference == i && _entryEditor.RemoveText != "" && formattedLine.Contains(_entryEditor.RemoveText) && _entryEditor.RemoveType != 0)
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 1, formattedLine))))
                                {
                                    // Type 1 cuts from the first occurrence to the end: "abc-def"
                                    // with "-" gives "abc".
                                    if (_entryEditor.RemoveType == 1)
                                    {
                                        int cutStart = formattedLine.IndexOf(_entryEditor.RemoveText);
                                        int cutLength = formattedLine.Length - cutStart;
                                        formattedLine = formattedLine.Remove(cutStart, cutLength);
                                    }
                                    else if (_entryEditor.RemoveType == 2)
                                    {
                                        // Type 2 removes from the start through the first
                                        // character of the first occurrence: "abc-def" with "-"
                                        // removes four characters and gives "def".
                                        int cutStart = 0;
                                        int cutLength = formattedLine.IndexOf(_entryEditor.RemoveText) + 1;
                                        formattedLine = formattedLine.Remove(cutStart, cutLength);
                                    }
                                    else if (_entryEditor.RemoveType == 3)
                                    {
                                        // Type 3 cuts from the last occurrence to the end: "a-b-c"
                                        // with "-" gives "a-b".
                                        int cutStart = formattedLine.LastIndexOf(_entryEditor.RemoveText);
                                        int cutLength = formattedLine.Length - cutStart;
                                        formattedLine = formattedLine.Remove(cutStart, cutLength);
                                    }
                                    else if (_entryEditor.RemoveType == 4)
                                    {
                                        // Type 4 removes from the start through the first
                                        // character of the last occurrence: "a-b-c" with "-" gives
                                        // "c". A type above 4 enters this branch and leaves the
                                        // line unchanged.
                                        int cutStart = 0;
                                        int cutLength = formattedLine.LastIndexOf(_entryEditor.RemoveText) + 1;
                                        formattedLine = formattedLine.Remove(cutStart, cutLength);
                                    }
                                }
                            }
                            else if (_entryEditor.RemovePreference == i && _entryEditor.RemoveText != "" && formattedLine.Contains(_entryEditor.RemoveText))
                            {
                                // Uses pass number 1, the same as the cutting types, so one set of
                                // conditions governs both kinds of removal.
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 1, formattedLine))))
                                    formattedLine = formattedLine.Replace(_entryEditor.RemoveText, "");
                            }
                            // Both markers must be present. The suffix is searched from after the
                            // prefix, or from the prefix start when inclusive, and a line with no
                            // suffix there is left as it is.
                            if (_entryEditor.RemoveBetweenPreference == i && _entryEditor.RemoveBetweenStart != "" && _entryEditor.RemoveBetweenEnd != "" && formattedLine.Contains(_entryEditor.RemoveBetweenStart) && formattedLine.Contains(_entryEditor.RemoveBetweenEnd))
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 2, formattedLine))))
                                {
                                    // Example: "a[xy]b" with "[" and "]" gives "a[]b" when not
                                    // inclusive, and "ab" when RemoveBetweenIncluding is set.
                                    int index0 = formattedLine.IndexOf(_entryEditor.RemoveBetweenStart);
                                    if (!_entryEditor.RemoveBetweenIncluding)
                                        index0 = index0 + _entryEditor.RemoveBetweenStart.Length;
                                    // The suffix search starts at index0, so a suffix found only
                                    // before the prefix gives -1 and the line is kept.
                                    int index1 = formattedLine.IndexOf(_entryEditor.RemoveBetweenEnd, index0);
                                    if (index1 >= 0)
                                    {
                                        if (_entryEditor.RemoveBetweenIncluding)
                                            index1 = index1 + _entryEditor.RemoveBetweenEnd.Length;
                                        int length = index1 - index0;
                                        formattedLine = formattedLine.Remove(index0, length);
                                    }
                                }
                            }
                            // A plain replace of every ReplaceText with ReplaceWith. ReplaceWith must be
                            // non-empty, so this pass cannot be used to delete text.
                            if (_entryEditor.ReplacePreference == i && _entryEditor.ReplaceText != "" && _entryEditor.ReplaceWith != "" && formattedLine.Contains(_entryEditor.ReplaceText))
                            {
                                // Conditions are tested against the line as earlier operations
                                // left it, not against the original line.
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 3, formattedLine))))
                                    formattedLine = formattedLine.Replace(_entryEditor.ReplaceText, _entryEditor.ReplaceWith);
                            }
                            if (_entryEditor.ReplaceBetweenPreference == i && _entryEditor.ReplaceBetweenStart != "" && _entryEditor.ReplaceBetweenEnd != "" && _entryEditor.ReplaceBetweenWith != "" && formattedLine.Contains(_entryEditor.ReplaceBetweenStart) && formattedLine.Contains(_entryEditor.ReplaceBetweenEnd))
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 4, formattedLine))))
                                {
                                    // Same positions as the remove-between pass, but the span is
                                    // replaced by ReplaceBetweenWith. For example, "a[xy]b" with "Z"
                                    // gives "a[Z]b", or "aZb" when ReplaceBetweenIncluding is set.
                                    int index0 = formattedLine.IndexOf(_entryEditor.ReplaceBetweenStart);
                                    if (!_entryEditor.ReplaceBetweenIncluding)
                                        index0 = index0 + _entryEditor.ReplaceBetweenStart.Length;
                                    int index1 = formattedLine.IndexOf(_entryEditor.ReplaceBetweenEnd, index0);
                                    if (index1 >= 0)
                                    {
                                        if (_entryEditor.ReplaceBetweenIncluding)
                                            index1 = index1 + _entryEditor.ReplaceBetweenEnd.Length;
                                        // Everything before index0 and from index1 on is kept, so
                                        // only the span between them is swapped for the new text.
                                        formattedLine = formattedLine.Substring(0, index0) + _entryEditor.ReplaceBetweenWith + formattedLine.Substring(index1);
                                    }
                                }
                            }
                            // Passes 5 and 6 add AppendStartText to the front or AppendEndText to the end of
                            // every line that passes the conditions.
                            if (_entryEditor.AppendStartPreference == i && _entryEditor.AppendStartText != "")
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 5, formattedLine))))
                                    formattedLine = _entryEditor.AppendStartText + formattedLine;
                            }
                            if (_entryEditor.AppendEndPreference == i && _entryEditor.AppendEndText != "")
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 6, formattedLine))))
                                    formattedLine = formattedLine + _entryEditor.AppendEndText;
                            }
                            // Inserts AppendAfterText right after the first occurrence of AppendAfterMatch. For example,
                            // "id:5" with the match "id:" and the text "#" gives "id:#5".
                            if (_entryEditor.AppendAfterPreference == i && _entryEditor.AppendAfterText != "" && _entryEditor.AppendAfterMatch != "" && formattedLine.Contains(_entryEditor.AppendAfterMatch))
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 7, formattedLine))))
                                    formattedLine = formattedLine.Insert(formattedLine.IndexOf(_entryEditor.AppendAfterMatch) + _entryEditor.AppendAfterMatch.Length, _entryEditor.AppendAfterText);
                            }

                            // Inserts AppendCountText at character position AppendCountPosition, which must be a number,
                            // otherwise the exception ends all formatting through the outer catch;
                            // a line shorter than that position is left as it is.
                            if (_entryEditor.AppendCountPreference == i && _entryEditor.AppendCountText != "" && _entryEditor.AppendCountPosition != "" && Convert.ToInt32(_entryEditor.AppendCountPosition) <= formattedLine.Length)
                            {
                                if (((CondList.Count < 1) || (IsFormattingApplicable(CondList, 8, formattedLine))))
                                    formattedLine = formattedLine.Insert(Convert.ToInt32(_entryEditor.AppendCountPosition), _entryEditor.AppendCountText);
                            }
                        }
                        // Every kept line, the last one included, is followed by a new line; blank
                        // lines never reach the output.
                        formattedText = (formattedText + formattedLine + Environment.NewLine);
                    }
                rtbResult.Text = formattedText;
            }
            else rtbResult.Text = filteredText;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Input longer than 10005 characters is cut to its first 10000 characters, followed by a
    /// notice line. The cut is taken after separator replacement, so it can split a line.
    /// </summary>
    public void ShowHtmlSource(string html)
    {

        try
        {
            // For example, 20000 characters become the first 10000 after replacement plus the
            // notice line; 10005 characters or fewer are shown whole.
            rtbHtml.Text = html.Length > 10005 ? html.Replace(Strings.byn, Environment.NewLine).Substring(0, 10000) + Environment.NewLine + Strings.ᝀᙎ : html.Replace(Strings.byl, Environment.NewLine);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Same rule as ShowHtmlSource: more than 10005 characters are cut to 10000 after separator
    /// replacement and followed by a notice line.
    /// </summary>
    public void ShowTextResult(string text)
    {
        try
        {
            rtbText.Text = text.Length > 10005 ? text.Replace(Strings.bys, Environment.NewLine).Substring(0, 10000) + Environment.NewLine + Strings.byu : text.Replace(Strings.byq, Environment.NewLine);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Switches to edit mode: shows the cancel button and relabels the OK button, whose text
    /// ShowXpathResult later compares. With keep set, the current XPath is saved trimmed for later
    /// combination; with keep clear, the saved XPath stays but ShowXpathResult no longer uses it.
    /// </summary>
    public void SetEditMode(bool keep)
    {
        try
        {
            btnCancelEdit.Visible = true;
            _keepXpath = keep;
            btnOk.Text = Strings.ᝠᙎ;

            if (keep)
                _savedXpath = txtXpath.Text.Trim();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Checks the input in order and stops at the first problem with a warning and focus on that
    /// box: an empty XPath unless the action has a given value, an empty name, a reserved name,
    /// then the min and max bounds.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        try
        {
            if (GetSelectedActionValue() != Strings.ᝢᙎ && txtXpath.Text.Trim() == "")
            {
                MessageBox.Show(this, Strings.ᝤᙎ, Strings.ᝦᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtXpath.Focus();
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(this, Strings.ᝨᙎ, Strings.ᝪᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtName.Focus();
                return;
            }

            if (txtName.Text.Trim() == Strings.ᝬᙎ)
            {
                MessageBox.Show(this, Strings.ᝮᙎ, Strings.ᝰᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtName.Focus();
                return;
            }

            // The range check runs only when both boxes hold something other than "" and "0": min
            // 5 with max 3 or 5 is rejected, min 5 with max 0 passes; a value too large for int
            // throws and ends in the message box.
            if (txtMinValue.Text != "" && txtMinValue.Text != "0" && txtMaxValue.Text != ""  && txtMaxValue.Text != "0" && int.Parse(txtMinValue.Text) >= int.Parse(txtMaxValue.Text))
            {
                MessageBox.Show(this, Strings.byy, Strings.គᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMinValue.Focus();
                return;
            }

            // The control hides itself when the host asks for that, except for action value 1; a
            // non-numeric action value makes Convert.ToInt32 throw here.
            var hideOnRun = _browser.IsHideOnRun();

            if (Convert.ToInt32(GetSelectedActionValue()) != 1 && hideOnRun)
                this.Hide();

            // The formatting editor is reset before the regex settings are sent, which clears its
            // settings before the next entry.
            _entryEditor.ResetFields();

            PushRegexSettings();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Returns to a new-entry state: sends a reset script, restores the OK button text, hides the
    /// cancel button, turns off keeping, clears every input and resets the formatting editor.
    /// txtRegex is cleared here without sending anything to the browser.
    /// </summary>
    public void ResetForm()
    {
        try
        {
            _browser.ExecuteScript(Strings.ងᙎ, false);
            btnOk.Text = Strings.ឆᙎ;
            btnCancelEdit.Visible = false;
            _keepXpath = false;
            txtName.ReadOnly = false;

            txtNotes.Text = "";
            cmbMode.SelectedIndex = 0;

            _savedXpath = "";

            SetXpathText("");
            rtbHtml.Text = "";
            txtRegex.Text = "";
            rtbResult.Text = "";

            SetNameText("");
            SetMinValue("0");
            SetMaxValue("0");
            // Min and max go back to "0", which btnOk_Click treats as no bound.
            SetDefaultValue(Strings.ឈᙎ);
            SetConditionsText("");
            SetExpressionText("");

            txtLimit.Text = "0";
            chkDistinct.Checked = false;
            chkContains.Checked = chkRegex.Checked = chkFilterMatch.Checked = chkFilter.Checked = chkSpecial.Checked = false;

            _entryEditor.ResetFields();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    public void SetXpathText(string val)
    {
        try
        {
            txtXpath.Text = val;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
    }

    public bool IsFilterEnabled()
    {
        try
        {
            return chkFilter.Checked;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
        return false;
    }

    public bool IsRegexChecked()
    {
        try
        {
            return chkRegex.Checked;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
        return false;
    }

    public bool IsDistinctChecked()
    {
        try
        {
            return chkDistinct.Checked;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
        }
        return false;
    }

    public void SetFilterEnabled(bool val)
    {
        chkFilter.Checked = val;
    }

    public void SetRegexChecked(bool val)
    {
        chkRegex.Checked = val;
    }

    public void SetDistinctChecked(bool val)
    {
        chkDistinct.Checked = val;
    }

    public string GetXpathText()
    {
        try
        {
            return txtXpath.Text;
        }
        catch { }
        return "";
    }

    public void SetNameText(string val)
    {
        try
        {
            txtName.Text = val;
        }
        catch { }
    }

    public string GetNameText()
    {
        return txtName.Text;
    }

    public void SetMinValue(string val)
    {
        txtMinValue.Text = val;
    }

    public string GetMinValue()
    {
        return txtMinValue.Text;
    }

    public void SetLimitText(string val)
    {
        txtLimit.Text = val;
    }

    public string GetLimitText()
    {
        return txtLimit.Text;
    }

    public void SetMaxValue(string val)
    {
        txtMaxValue.Text = val;
    }

    public string GetMaxValue()
    {
        return txtMaxValue.Text;
    }

    /// <summary>
    /// Only 0 and 1 are accepted, matching the two designer items; any other value leaves the
    /// selection unchanged.
    /// </summary>
    public void SetModeIndex(int val)
    {
        if ((val > -1) && (val < 2)) cmbMode.SelectedIndex = val;
    }

    public int GetModeIndex()
    {
        return cmbMode.SelectedIndex;
    }

    public void SetDefaultValue(string val)
    {
        txtDefaultValue.Text = val;
    }

    /// <summary>
    /// An empty box reads as "0".
    /// </summary>
    public string GetDefaultValue()
    {
        if (txtDefaultValue.Text != "") return txtDefaultValue.Text;
        return "0";
    }

    /// <summary>
    /// Stored text uses a separator in place of line breaks; the setters turn it back into new
    /// lines for editing, and the joining getters put a separator between lines again.
    /// </summary>
    public void SetConditionsText(string val)
    {
        txtConditions.Text = val.Replace(Strings.ដᙎ, Environment.NewLine);
    }

    public void SetExpressionText(string val)
    {
        txtExpression.Text = val.Replace(Strings.មᙎ, Environment.NewLine);
    }

    public void SetRegexText(string val)
    {
        txtRegex.Text = val.Replace(Strings.ណᙎ, Environment.NewLine);
    }

    /// <summary>
    /// Joins the non-blank trimmed lines with a separator. With resolveInPage set, each line is first
    /// passed through _browser.GetFocusedElementValue, and a different separator is used.
    /// </summary>
    public string GetRegexLines(bool resolveInPage = false)
    {
        string Result = "";
        if (txtRegex.Text.Trim() != "")
        {
            if (txtRegex.Lines.Length > 0)
            {
                for (int i = 0; i < txtRegex.Lines.Length; i++)
                {
                    if (txtRegex.Lines[i].Trim() != "")
                    {
                        if (resolveInPage)
                            Result += (Result == "") ? _browser.GetFocusedElementValue(txtRegex.Lines[i].Trim()) : Strings.byz + _browser.GetFocusedElementValue(txtRegex.Lines[i].Trim());
                        else
                            Result += (Result == "") ? txtRegex.Lines[i].Trim() : Strings.ធᙎ + txtRegex.Lines[i].Trim();
                    }
                }
            }
            else Result = txtRegex.Text.Trim();
        }
        return Result;
    }

    public void SetConditionText(string val)
    {
        txtNotes.Text = val.Replace(Strings.បᙎ, Environment.NewLine);
    }

    public void SetRightCheck(bool val)
    {
        chkRight.Checked = val;
    }

    public void SetMiddleCheck(bool val)
    {
        chkMiddle.Checked = val;
    }

    public bool GetRightCheck()
    {
        return chkRight.Checked;
    }

    public bool GetMiddleCheck()
    {
        return chkMiddle.Checked;
    }

    /// <summary>
    /// Same joining as GetRegexLines over the expression box: lines "a", blank and "b" without
    /// resolving give "a", the separator, then "b".
    /// </summary>
    public string GetExpressionLines(bool resolveInPage = false)
    {
        string Result = "";
        if (txtExpression.Text.Trim() != "")
        {
            if (txtExpression.Lines.Length > 0)
            {
                for (int i = 0; i < txtExpression.Lines.Length; i++)
                {
                    if (txtExpression.Lines[i].Trim() != "")
                    {
                        if (resolveInPage)
                            Result += (Result == "") ? _browser.GetFocusedElementValue(txtExpression.Lines[i].Trim()) : Strings.ពᙎ + _browser.GetFocusedElementValue(txtExpression.Lines[i].Trim());
                        else
                            Result += (Result == "") ? txtExpression.Lines[i].Trim() : Strings.កᙎ + txtExpression.Lines[i].Trim();
                    }
                }
            }
            else Result = txtExpression.Text.Trim();
        }
        return Result;
    }

    /// <summary>
    /// Same joining over the notes box; btnTest_Click passes resolveInPage, so each line is first
    /// evaluated through the browser.
    /// </summary>
    public string GetExtraNotesLines(bool resolveInPage = false)
    {
        string Result = "";
        if (txtNotes.Text.Trim() != "")
        {
            if (txtNotes.Lines.Length > 0)
            {
                for (int i = 0; i < txtNotes.Lines.Length; i++)
                {
                    if (txtNotes.Lines[i].Trim() != "")
                    {
                        if (resolveInPage)
                            Result += (Result == "") ? _browser.GetFocusedElementValue(txtNotes.Lines[i].Trim()) : Strings.រᙎ + _browser.GetFocusedElementValue(txtNotes.Lines[i].Trim());
                        else
                            Result += (Result == "") ? txtNotes.Lines[i].Trim() : Strings.យᙎ + txtNotes.Lines[i].Trim();
                    }
                }
            }
            else Result = txtNotes.Text.Trim();
        }
        return Result;
    }

    /// <summary>
    /// Joins the non-blank trimmed lines of the conditions box with a separator; unlike the other
    /// joiners it never calls the browser.
    /// </summary>
    public string GetConditionText()
    {
        string Result = "";
        if (txtConditions.Text.Trim() != "")
        {
            if (txtConditions.Lines.Length > 0)
            {
                for (int i = 0; i < txtConditions.Lines.Length; i++)
                    if (txtConditions.Lines[i].Trim() != "")
                        Result += (Result == "") ? txtConditions.Lines[i].Trim() : Strings.ឞᙎ + txtConditions.Lines[i].Trim();
            }
            else Result = txtConditions.Text.Trim();
        }
        return Result;
    }

    /// <summary>
    /// Selects the first action whose value string equals val; with no match the selection stays. A
    /// change of selection raises cmbAction_SelectedIndexChanged, and for one value the Result box
    /// also gets the host's search text.
    /// </summary>
    public void SelectActionByValue(int val)
    {
        var template = new KeyValueItem<string, string>("", "");
        for (int i = 0; i < cmbAction.Items.Count; i++)
        {
            var item = CastTo(cmbAction.Items[i], template);
            if (item.Value == val.ToString())
            {
                cmbAction.SelectedIndex = i;
                if (item.Value == Strings.ហᙎ)
                {
                    rtbResult.Text = _browser.GetSearchText();
                }
                break;
            }
        }
    }

    /// <summary>
    /// The template argument only lets the compiler infer T, here KeyValueItem&lt;string,
    /// string&gt;; its value is never read, and the cast throws InvalidCastException for an item of
    /// another type.
    /// </summary>
    static T CastTo<T>(object value, T template)
    {
        return (T)value;
    }

    /// <summary>
    /// Rebuilds the node list from one separator-joined string behind a fixed first entry;
    /// selecting index 0 raises cmbNodes_SelectedIndexChanged, which ignores it. An empty input
    /// still adds one empty entry after the fixed one.
    /// </summary>
    public void SetNodesList(string strNodesList)
    {
        string[] xpaths = strNodesList.Split(new[] { Strings.អᙎ }, StringSplitOptions.None);

        cmbNodes.Items.Clear();

        cmbNodes.Items.Add(Strings.ឤᙎ);
        foreach (string strxpath in xpaths)
        {
            cmbNodes.Items.Add(strxpath);
        }

        cmbNodes.SelectedIndex = 0;
    }

    /// <summary>
    /// Needs a selected action; with SelectedIndex -1 the indexer throws.
    /// </summary>
    public string GetSelectedActionValue()
    {
        var template = new KeyValueItem<string, string>("", "");
        return CastTo(cmbAction.Items[cmbAction.SelectedIndex], template).Value;
    }

    public void SetModeSelectedText(string val)
    {
        cmbMode.Text = val;
    }

    /// <summary>
    /// Returns the combo text, so an agent typed but not in the list is returned as well.
    /// </summary>
    public string GetSelectedTag()
    {
        return cmbAgent.Text;
    }

    /// <summary>
    /// KeyValuePair equality compares both key and value, so a field is found only when name and
    /// XPath both match; otherwise the placeholder is selected. When the index changes,
    /// cmbFields_SelectedIndexChanged sends its script first and this method then sends its own.
    /// </summary>
    public void SelectFieldItem(string fieldName, string xpath)
    {
        var item = new KeyValuePair<string, string>(fieldName, xpath);
        int i = cmbFields.Items.IndexOf(item);
        cmbFields.SelectedIndex = (i == -1) ? 0 : i;

        string keyPath = _browser.GetAnchorXPathName(item.Key);
        _browser.ExecuteScript((cmbFields.SelectedIndex == 0 || item.Value == Strings.ឦᙎ) ? Strings.ឬᙎ : (Strings.ឨᙎ + keyPath + Strings.ឪᙎ), true);
    }

    /// <summary>
    /// Removal needs an exact name and XPath match above index 0, so the placeholder is never
    /// removed; afterwards the placeholder is selected.
    /// </summary>
    public void RemoveFieldItem(string fieldName, string xpath)
    {
        if (fieldName == "") return;
        var item = new KeyValuePair<string, string>(fieldName, xpath);
        int i = cmbFields.Items.IndexOf(item);
        if (i > 0)
        {
            cmbFields.Items.RemoveAt(i);
            cmbFields.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Returns "" for the placeholder without sending anything; otherwise sends a script built from
    /// the anchor name the host gives for the field and returns the field name.
    /// </summary>
    public string ApplySelectedField()
    {
        if (cmbFields.SelectedIndex == 0) return "";
        var item = (KeyValuePair<string, string>)this.cmbFields.SelectedItem;
        string keyPath = _browser.GetAnchorXPathName(item.Key);
        _browser.ExecuteScript((cmbFields.SelectedIndex == 0 || item.Value == Strings.ឮᙎ) ? Strings.bzc : (Strings.ឰᙎ + keyPath + Strings.ឲᙎ), true);
        return item.Key;
    }

    /// <summary>
    /// Entries are appended without a duplicate check; IndexOf finds a repeated entry only at its
    /// first position.
    /// </summary>
    public void AddFieldItem(string fieldName, string xpath)
    {
        try
        {
            cmbFields.Items.Add(new KeyValuePair<string, string>(fieldName, xpath));
        }
        catch { }
    }

    /// <summary>
    /// Each option getter turns its check box into 1 or 0, the form the option handlers below put
    /// into their scripts.
    /// </summary>
    public int GetSeventhOptionValue()
    {
        return chkOption7.Checked ? 1 : 0;
    }

    public int GetFirstOptionValue()
    {
        return chkOption1.Checked ? 1 : 0;
    }

    public bool IsDelayEnabled()
    {
        return chkDelay.Checked;
    }

    public int GetSixthOptionValue()
    {
        return chkOption6.Checked ? 1 : 0;
    }

    public int GetFifthOptionValue()
    {
        return chkOption5.Checked ? 1 : 0;
    }

    public int GetSecondOptionValue()
    {
        return chkOption2.Checked ? 1 : 0;
    }

    public int GetFourthOptionValue()
    {
        return chkOption4.Checked ? 1 : 0;
    }

    public int GetThirdOptionValue()
    {
        return chkOption3.Checked ? 1 : 0;
    }

    public int GetEighthOptionValue()
    {
        return chkOption8.Checked ? 1 : 0;
    }

    public void MakeNameReadOnly()
    {
        txtName.ReadOnly = true;
    }

    public string GetOkButtonText()
    {
        return btnOk.Text;
    }

    public void ShowErrorMessage(string error)
    {
        MessageBox.Show(this, error.Replace(Strings.bze, Environment.NewLine + Environment.NewLine), Strings.bzg, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public void ShowInfoMessage(string error)
    {
        MessageBox.Show(this, error.Replace(Strings.bzi, Environment.NewLine + Environment.NewLine), Strings.bzk, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Shared by the XPath, expression and notes test buttons. It sends the regex settings first,
    /// then tests either the selected part of the XPath box with line breaks removed or the whole
    /// trimmed text, which must be a single line.
    /// </summary>
    private void btnTest_Click(object sender, EventArgs e)
    {
        try
        {
            PushRegexSettings();
            string strXPath = "";
            if (txtXpath.SelectedText == "")
            {
                strXPath = txtXpath.Text.Trim();

                if (strXPath.Contains(Environment.NewLine))
                {
                    MessageBox.Show(this, Strings.bzm, Strings.bzo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
                strXPath = txtXpath.SelectedText.Replace(Environment.NewLine, "");

            // For one action value the host's search text is formatted instead of running any
            // query.
            if (GetSelectedActionValue() == Strings.bzq)
            {
                rtbResult.Text = _browser.GetSearchText();
                FormatResultText(rtbResult.Text);
                return;
            }

            // An XPath without the given prefix is queried directly in the focused frame, and the
            // result, or "" for null, goes through FormatResultText; any error there is swallowed.
            if (!strXPath.StartsWith(Strings.bzs))
            {
                try
                {
                    string queryResult = _browser.QueryFocusedFrame(strXPath);
                    if (queryResult == null) FormatResultText("");
                    else FormatResultText(queryResult);
                }
                catch { }
                return;
            }

            // Otherwise a script is built from the XPath, the browser-resolved expression and
            // notes lines and the two check boxes, which string concatenation writes as "True" or
            // "False".
            var script = (Strings.bzu + strXPath + Strings.bzv + GetExpressionLines(true) + Strings.bzx + GetExtraNotesLines(true) + Strings.bzz + GetRightCheck() + Strings.cab + GetMiddleCheck() + Strings.cad);

            _browser.ExecuteScript(script, true);
        }
        catch (Exception ex)
        {
            MessageBox.Show(Strings.caf + ex.Message);
        }
    }

    /// <summary>
    /// Also raised by code, as in the constructor, SelectActionByValue and btnCancelEdit_Click; the
    /// default value box is enabled only for the listed action values.
    /// </summary>
    private void cmbAction_SelectedIndexChanged(object sender, EventArgs e)
    {
        var template = new KeyValueItem<string, string>("", "");
        var item = CastTo(cmbAction.Items[cmbAction.SelectedIndex], template);

        txtDefaultValue.Enabled = ((item.Value == "8") || (item.Value == Strings.cah) || (item.Value == Strings.caj) || (item.Value == Strings.cal) || (item.Value == Strings.can) || (item.Value == Strings.cap) || (item.Value == Strings.car));

        if (item.Value == Strings.cat) _browser.ExecuteScript(Strings.cav + cmbAgent.Text + Strings.caw, true);

        // For this value the Result box shows the host's search text and the handler returns
        // early, so no action script is sent and the two check boxes keep their earlier
        // visibility.
        if (item.Value == Strings.cay)
        {
            rtbResult.Text = _browser.GetSearchText();
            return;
        }

        _browser.ExecuteScript(Strings.cba + item.Value + Strings.cbc, true);

        // A hidden check box counts as unchecked, because IsFilterChecked and IsSpecialChecked
        // test Visible as well as Checked.
        chkFilterMatch.Visible = (item.Value == "8" || item.Value == Strings.cbe);
        chkSpecial.Visible = (item.Value == "7");

    }

    /// <summary>
    /// A null selection sends nothing. When the host has no anchor name for the field, the field's
    /// XPath value goes into the script instead.
    /// </summary>
    private void cmbFields_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbFields.SelectedItem == null) return;
        var item = (KeyValuePair<string, string>)this.cmbFields.SelectedItem;

        string keyPath = _browser.GetAnchorXPathName(item.Key);
        if (keyPath == "")
        {
            _browser.ExecuteScript((cmbFields.SelectedIndex == 0 || item.Value == Strings.cbg) ? Strings.ᠾᙎ : (Strings.cbi + item.Value + Strings.cbk), true);
            return;
        }

        _browser.ExecuteScript((cmbFields.SelectedIndex == 0 || item.Value == Strings.cbn) ? Strings.cbs : (Strings.cbp + keyPath + Strings.cbr), true);
    }

    /// <summary>
    /// Needs a selected item; with none, SelectedItem is null and ToString throws.
    /// </summary>
    public string GetIndexValue()
    {
        return cmbIndex.SelectedItem.ToString();
    }

    public string GetDelayValue()
    {
        return cmbDelay.SelectedItem.ToString();
    }

    public bool IsParameterChecked()
    {
        return chkParameter.Checked;
    }

    /// <summary>
    /// Each change sends the chosen index value; the constructor's initial selection already sends
    /// one.
    /// </summary>
    private void cmbIndex_SelectedIndexChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.cbu + GetIndexValue() + Strings.cbw, true);
    }

    public string GetNumberValue()
    {
        return cmbNumber.SelectedItem.ToString();
    }

    private void cmbNumber_SelectedIndexChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.cby + GetNumberValue() + Strings.ᠠᙎ, true);
    }

    private void chkOption8_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᠢᙎ + GetEighthOptionValue() + Strings.ᠤᙎ, true);
    }

    private void chkOption7_CheckedChanged(object sender, EventArgs e)
    {
        // Same form as the other option handlers, with the 1 or 0 computed inline.
        _browser.ExecuteScript(Strings.ᠦᙎ + (chkOption7.Checked ? 1 : 0) + Strings.ᠨᙎ, true);
    }

    private void chkOption7_EnabledChanged(object sender, EventArgs e)
    {
    }

    private void chkOption1_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᠪᙎ + GetFirstOptionValue() + Strings.ᠬᙎ, true);
    }

    private void chkOption6_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᠮᙎ + GetSixthOptionValue() + Strings.ᠰᙎ, true);
    }

    private void chkOption5_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᠲᙎ + GetFifthOptionValue() + Strings.ᡂᙎ, true);
    }

    private void chkOption2_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡄᙎ + GetSecondOptionValue() + Strings.ᡆᙎ, true);
    }

    private void chkOption4_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡈᙎ + GetFourthOptionValue() + Strings.ᡊᙎ, true);
    }

    private void chkOption3_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡘᙎ + GetThirdOptionValue() + Strings.ᡎᙎ, true);
    }

    /// <summary>
    /// Shared by the default, min, max and limit boxes; typed characters other than digits and
    /// control characters such as backspace are dropped.
    /// </summary>
    private void NumericOnly_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void cmbAgent_SelectedIndexChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.cbz + cmbAgent.Text + Strings.ᡒᙎ, true);
    }

    /// <summary>
    /// Enter sends the agent text typed into the box, which covers values not picked from the list.
    /// </summary>
    private void cmbAgent_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
            _browser.ExecuteScript(Strings.ᡔᙎ + cmbAgent.Text + Strings.ᡖᙎ, true);
    }

    /// <summary>
    /// Hides the control without disposing it, so its inputs keep their values for the next time it
    /// is shown.
    /// </summary>
    private void CloseControl(object sender, EventArgs e)
    {
        this.Hide();
    }

    private void CloseControl(object sender, FormClosedEventArgs e)
    {
        this.Hide();
    }

    private void Control_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Assigning an empty menu makes a right-click on the XPath box show nothing.
    /// </summary>
    private void DisableContextMenu(object sender, EventArgs e)
    {
        ContextMenu menu = new ContextMenu();
        txtXpath.ContextMenu = menu;
    }

    /// <summary>
    /// The delay list is usable only while the box is checked; checking sends the current delay,
    /// unchecking sends a fixed script.
    /// </summary>
    private void chkDelay_CheckedChanged(object sender, EventArgs e)
    {

        if (IsDelayEnabled())
        {
            cmbDelay.Enabled = true;
            _browser.ExecuteScript(Strings.ᡀᙎ + GetDelayValue() + Strings.ᡚᙎ, true);
        }
        else
        {
            cmbDelay.Enabled = false;
            _browser.ExecuteScript(Strings.ᡙᙎ, true);
        }
    }

    /// <summary>
    /// Fires even while the list is disabled, including for the constructor's initial selection.
    /// </summary>
    private void cmbDelay_SelectedIndexChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡞᙎ + GetDelayValue() + Strings.ᡠᙎ, true);
    }

    /// <summary>
    /// Same pattern as the delay box: the node list is enabled only while checked, and each state
    /// sends its own fixed script.
    /// </summary>
    private void chkParameter_CheckedChanged(object sender, EventArgs e)
    {
        if (IsParameterChecked())
        {
            cmbNodes.Enabled = true;
            _browser.ExecuteScript(Strings.ᡢᙎ, true);
        }
        else
        {
            cmbNodes.Enabled = false;
            _browser.ExecuteScript(Strings.ᡤᙎ, true);
        }
    }

    /// <summary>
    /// Index 0 is the fixed entry from SetNodesList and sends nothing; other indices are sent one
    /// lower, so the third entry sends 1.
    /// </summary>
    private void cmbNodes_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbNodes.SelectedIndex == 0) return;
        _browser.ExecuteScript(Strings.ᡦᙎ + (cmbNodes.SelectedIndex - 1) + Strings.ᡨᙎ, true);
    }

    /// <summary>
    /// The cancel script and the combo resets run before ResetForm clears the inputs, and the last
    /// step sends the regex lines, which ResetForm has just emptied.
    /// </summary>
    private void btnCancelEdit_Click(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡪᙎ, false);
        cmbFields.SelectedIndex = 0;
        cmbAction.SelectedIndex = 1;
        _browser.ClearSelectedItem();
        ResetForm();
        cmbFields.SelectedIndex = 0;
        _entryEditor.ResetFields();

        PushRegexSettings();
    }

    /// <summary>
    /// Returns one of two fixed strings depending on the script mode check box.
    /// </summary>
    public string GetScriptMode()
    {
        return (!chkScriptMode.Checked) ? Strings.ᡬᙎ : Strings.ᡮᙎ;
    }

    private void chkScriptMode_CheckedChanged(object sender, EventArgs e)
    {
        _browser.ExecuteScript(Strings.ᡰᙎ + GetScriptMode() + Strings.ᡲᙎ, true);
    }

    private void btnCloseTitle_Click(object sender, EventArgs e)
    {
        this.Hide();
    }

    /// <summary>
    /// Starts a drag on a left-button press on the caption bar or one of the panels it is wired to.
    /// </summary>
    private void Caption_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            // Only the left button starts a drag; other buttons leave _dragging as it was.
            if (e.Button != MouseButtons.Left) return;
            _dragStart = e.Location;
            _dragging = true;
        }
        catch
        {
        }
    }

    /// <summary>
    ///  Ends caption bar dragging
    /// </summary>
    private void Caption_MouseUp(object sender, MouseEventArgs e)
    {
        try
        {
            _dragging = false;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Moves control on caption bar drag event 
    /// </summary>
    private void Caption_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (!_dragging || e.Button != MouseButtons.Left) return;
            // Press and move points are both relative to the control under the mouse, which moves
            // with this control, so their difference is the step: press at (10, 5) and move to
            // (14, 7) shifts the control 4 right and 2 down.
            _dragTarget.Left += (e.X - _dragStart.X);
            _dragTarget.Top += (e.Y - _dragStart.Y);
        }
        catch
        {
        }
    }

    private void lvLinks_DoubleClick(object sender, EventArgs e)
    {
        btnMoveRight_Click(null, null);
    }

    private void SelectedListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btnMoveLeft_Click(null, null);
    }

    /// <summary>
    /// Forces layout on the main containers so their anchored children follow a size change.
    /// </summary>
    private void Control_Resize(object sender, EventArgs e)
    {
        //Try to refit all controls witdth change for non-top-anchored ones
        pnlTitle.PerformLayout();
        tabResults.PerformLayout();
        grpLinks.PerformLayout();
        grpAction.PerformLayout();
        grpSettings.PerformLayout();
    }

    /// <summary>
    /// Re-formats the result shown so far only when the dialog is accepted with formatting enabled.
    /// </summary>
    private void btnFormatting_Click(object sender, EventArgs e)
    {
        // A cancelled dialog, disabled formatting or an empty Result box leaves the Result box as
        // it is; otherwise FormatResultText runs over the text now shown.
        if (_entryEditor.ShowDialog() == DialogResult.OK)
        {
            if (_entryEditor.FormattingEnabled)
            {
                if (rtbResult.Text.Trim().Length > 0)
                    FormatResultText(rtbResult.Text.Trim());
            }
        }

    }

    /// <summary>
    /// Visible is part of the test, so an option hidden by the action choice reads as off even when
    /// checked.
    /// </summary>
    public bool IsFilterChecked()
    {
        return (chkFilterMatch.Visible && chkFilterMatch.Checked);
    }

    public bool IsSpecialChecked()
    {
        return (chkSpecial.Visible && chkSpecial.Checked);
    }

    public bool IsContainsChecked()
    {
        return (chkContains.Checked);
    }

    public void SetFilterChecked(bool ischecked)
    {
        chkFilterMatch.Checked = ischecked;
    }

    public void SetSpecialChecked(bool ischecked)
    {
        chkSpecial.Checked = ischecked;
    }

    public void SetContainsChecked(bool ischecked)
    {
        chkContains.Checked = ischecked;
    }

    public void ActivateFormatting()
    {
        _entryEditor.RestoreControls();
    }

    public void ResetFormatting()
    {
        _entryEditor.ResetFields();
    }

    public bool IsFormattingEnabled()
    {
        return _entryEditor.FormattingEnabled;
    }

    /// <summary>
    /// These pass-throughs read and write the _entryEditor properties that FormatResultText uses,
    /// so a value set here changes the next formatting run.
    /// </summary>
    public void SetFormattingEnabled(bool bVal)
    {
        _entryEditor.FormattingEnabled = bVal;
    }

    public int GetRemovePreference()
    {
        return _entryEditor.RemovePreference;
    }

    public string GetRemoveText()
    {
        return _entryEditor.RemoveText;
    }

    public int GetRemoveType()
    {
        return _entryEditor.RemoveType;
    }

    /// <summary>
    /// Preference picks the iteration of FormatResultText's loop and the type picks how the text is
    /// removed, 0 for every occurrence and 1 to 4 for the cutting forms.
    /// </summary>
    public void SetRemoveOptions(int nPref, string strRemove, int nRemoveType)
    {
        _entryEditor.RemovePreference = nPref;
        _entryEditor.RemoveText = strRemove;
        _entryEditor.RemoveType = nRemoveType;
    }

    public int GetBetweenPreference()
    {
        return _entryEditor.RemoveBetweenPreference;
    }

    public string GetBetweenStart()
    {
        return _entryEditor.RemoveBetweenStart;
    }

    public string GetBetweenEnd()
    {
        return _entryEditor.RemoveBetweenEnd;
    }

    public bool IsBetweenIncluding()
    {
        return _entryEditor.RemoveBetweenIncluding;
    }

    /// <summary>
    /// With including set, the start and end markers are removed along with the text between them.
    /// </summary>
    public void SetBetweenOptions(int nPref, string strBoxRemoveBetween, string strBoxRemoveBetweenAnd, bool bBoxRemoveBetweenIncluding)
    {
        _entryEditor.RemoveBetweenPreference = nPref;
        _entryEditor.RemoveBetweenStart = strBoxRemoveBetween;
        _entryEditor.RemoveBetweenEnd = strBoxRemoveBetweenAnd;
        _entryEditor.RemoveBetweenIncluding = bBoxRemoveBetweenIncluding;
    }

    public int GetReplacePreference()
    {
        return _entryEditor.ReplacePreference;
    }

    public string GetReplaceWith()
    {
        return _entryEditor.ReplaceWith;
    }

    public string GetReplaceText()
    {
        return _entryEditor.ReplaceText;
    }

    public void SetReplaceOptions(int nPref, string strBoxReplace, string strBoxReplaceWith)
    {
        _entryEditor.ReplacePreference = nPref;
        _entryEditor.ReplaceText = strBoxReplace;
        _entryEditor.ReplaceWith = strBoxReplaceWith;
    }

    public int GetReplaceBetweenPreference()
    {
        return _entryEditor.ReplaceBetweenPreference;
    }

    public string GetReplaceBetweenStart()
    {
        return _entryEditor.ReplaceBetweenStart;
    }

    public string GetReplaceBetweenEnd()
    {
        return _entryEditor.ReplaceBetweenEnd;
    }

    public string GetReplaceBetweenWith()
    {
        return _entryEditor.ReplaceBetweenWith;
    }

    public bool IsReplaceBetweenIncluding()
    {
        return _entryEditor.ReplaceBetweenIncluding;
    }

    /// <summary>
    /// With including set, the markers are replaced along with the text between them.
    /// </summary>
    public void SetReplaceBetweenOptions(int nPref, string strBoxReplaceBetween, string strBoxReplaceBetweenAnd, string strBoxReplaceBetweenWith, bool bBoxReplaceBetweenIncluding)
    {
        _entryEditor.ReplaceBetweenPreference = nPref;
        _entryEditor.ReplaceBetweenStart = strBoxReplaceBetween;
        _entryEditor.ReplaceBetweenEnd = strBoxReplaceBetweenAnd;
        _entryEditor.ReplaceBetweenWith = strBoxReplaceBetweenWith;
        _entryEditor.ReplaceBetweenIncluding = bBoxReplaceBetweenIncluding;
    }

    public int GetAppendStartPreference()
    {
        return _entryEditor.AppendStartPreference;
    }

    public string GetAppendStartText()
    {
        return _entryEditor.AppendStartText;
    }

    public void SetAppendStart(int nPref, string strBoxAppendAtStart)
    {
        _entryEditor.AppendStartPreference = nPref;
        _entryEditor.AppendStartText = strBoxAppendAtStart;
    }

    public string GetAppendEndText()
    {
        return _entryEditor.AppendEndText;
    }

    public int GetAppendEndPreference()
    {
        return _entryEditor.AppendEndPreference;
    }

    public void SetAppendEnd(int nPref, string strBoxAppendAtEnd)
    {
        _entryEditor.AppendEndPreference = nPref;
        _entryEditor.AppendEndText = strBoxAppendAtEnd;
    }

    public int GetAppendAfterPreference()
    {
        return _entryEditor.AppendAfterPreference;
    }

    public string GetAppendAfterText()
    {
        return _entryEditor.AppendAfterText;
    }

    public string GetAppendAfterMatch()
    {
        return _entryEditor.AppendAfterMatch;
    }

    /// <summary>
    /// The text is inserted right after the first occurrence of match, and only on lines that
    /// contain it.
    /// </summary>
    public void SetAppendAfter(int nPref, string text, string match)
    {
        _entryEditor.AppendAfterPreference = nPref;
        _entryEditor.AppendAfterText = text;
        _entryEditor.AppendAfterMatch = match;
    }

    public int GetAppendCountPreference()
    {
        return _entryEditor.AppendCountPreference;
    }

    public string GetAppendCountText()
    {
        return _entryEditor.AppendCountText;
    }

    public string GetAppendCountValue()
    {
        return _entryEditor.AppendCountPosition;
    }

    public string GetConditionsRaw()
    {
        return _entryEditor.SerializedConditions;
    }

    /// <summary>
    /// Returns one of two labels, chosen by the same flag that SetConditionMode sets.
    /// </summary>
    public string GetInclusionLabel()
    {
        return (_entryEditor.AllConditionsRequired) ? Strings.ᢄᙎ : Strings.ᢂᙎ;
    }

    /// <summary>
    /// The position is kept as text and converted during formatting, where it must parse as an int.
    /// </summary>
    public void SetAppendCount(int nPref, string text, string position)
    {
        _entryEditor.AppendCountPreference = nPref;
        _entryEditor.AppendCountText = text;
        _entryEditor.AppendCountPosition = position;
    }
    /// <summary>
    /// Null or empty input keeps the current conditions, so this cannot clear them.
    /// </summary>
    public void SetConditions(string conditions)
    {
        if (!string.IsNullOrEmpty(conditions))
        {
            _entryEditor.SerializedConditions = conditions;
        }
    }

    public void SetConditionMode(string mode)
    {
        if (!string.IsNullOrEmpty(mode))
        {
            // Empty input leaves the mode unchanged. Any value other than the match turns the
            // all-conditions mode off.
            _entryEditor.AllConditionsRequired = mode == Strings.ccb;
        }
    }

    /// <summary>
    /// Walks the control tree depth first, children before their parent, giving each control a new
    /// font with the given name and size while keeping its style; the first failure stops the walk
    /// and is shown with its stack trace and source.
    /// </summary>
    public static void ApplyFont(Control.ControlCollection ctrls, string fontName, float fontSize)
    {
        try
        {
            foreach (Control ctrl in ctrls)
            {
                if (ctrl.Controls != null)
                {
                    ApplyFont(ctrl.Controls, fontName, fontSize);
                }
                if (ctrl != null)
                {
                    ctrl.Font = new System.Drawing.Font(fontName, fontSize, ctrl.Font.Style);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(Strings.ᢈᙎ + ex.StackTrace + Strings.ᢊᙎ + ex.Source);
        }
    }

    private void Control_Load(object sender, EventArgs e)
    {
        try
        {
            // A custom font is applied only when a font name is saved; the size defaults to "8"
            // and is parsed with the invariant culture, so "9.5" means 9.5 under any system
            // locale.
            var fontName = _browser.ReadSetting(Strings.ᢘᙎ, Strings.ᢎᙎ, "", 100, ExtractionEngine.ResolvePath(Strings.ᢾᙎ));

            if (fontName != "")
            {
                var fontSize = _browser.ReadSetting(Strings.ᢒᙎ, Strings.ᢔᙎ, "8", 100, ExtractionEngine.ResolvePath(Strings.ᢖᙎ));
                var lang_rtl = _browser.ReadSetting(Strings.ᢀᙎ, Strings.ᢚᙎ, Strings.ᢙᙎ, 100, ExtractionEngine.ResolvePath(Strings.ᢞᙎ));

                ApplyFont(Controls, fontName, float.Parse(fontSize, System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            }
            // Layout runs after the font change, because the positions below come from control
            // widths that auto-sizing can change.
            ArrangeLayout();
            BringInputsToFront(Controls);
        }
        catch (Exception ex)
        {
            MessageBox.Show(Strings.ᢪᙎ + ex.StackTrace + Strings.ccf + ex.Source);
        }
        // Called again outside the try, so inputs are raised even when an earlier step threw.
        BringInputsToFront(Controls);
    }

    /// <summary>
    /// Positions controls relative to each other from their current sizes: labels sit before their
    /// boxes with a 2 pixel gap, pairs are 10 pixels apart and stacked rows 5. It runs at load and
    /// whenever lblNodes is resized.
    /// </summary>
    private void ArrangeLayout()
    {
        //add sizing arrangement after set lang

        pnlTitle.Width = this.Width;

        tabResults.Dock = DockStyle.Fill;

        Point NewPoint = new Point();

        //1- action group inner layout
        NewPoint = lblAction.Location;
        // With the designer sizes, lblAction goes to 187 - 85 - 2 = 100.
        NewPoint.X = cmbAction.Location.X - lblAction.Width - 2;
        lblAction.Location = NewPoint;

        NewPoint.X = 0;
        NewPoint.Y = 0;
        pnlTitle.Location = NewPoint;

        NewPoint = lblFields.Location;
        NewPoint.X = cmbAction.Location.X - lblFields.Width - 2;
        NewPoint.Y = cmbAction.Location.Y + cmbAction.Height + 10;
        lblFields.Location = NewPoint;

        NewPoint = cmbFields.Location;
        NewPoint.Y = cmbAction.Location.Y + cmbAction.Height + 5;
        cmbFields.Location = NewPoint;

        NewPoint = lblAgent.Location;
        NewPoint.X = cmbAction.Location.X - lblAgent.Width - 2;
        NewPoint.Y = cmbFields.Location.Y + cmbFields.Height + 10;
        lblAgent.Location = NewPoint;

        NewPoint = cmbFields.Location;
        NewPoint.Y = cmbFields.Location.Y + cmbFields.Height + 5;
        cmbAgent.Location = NewPoint;


        NewPoint = chkOption7.Location;
        // The first option column starts 10 pixels right of the action list, 187 + 307 + 10 = 504
        // with designer sizes; options 2, 6 and 5 stack below option 7.
        NewPoint.X = cmbAction.Location.X + cmbAction.Width + 10;
        chkOption7.Location = NewPoint;

        NewPoint = chkOption7.Location;
        NewPoint.X = chkOption7.Location.X;
        NewPoint.Y = chkOption7.Location.Y + chkOption7.Height + 5;
        chkOption2.Location = NewPoint;

        NewPoint = chkOption7.Location;
        NewPoint.X = chkOption7.Location.X;
        NewPoint.Y = chkOption2.Location.Y + chkOption2.Height + 5;
        chkOption6.Location = NewPoint;

        NewPoint = chkOption7.Location;
        NewPoint.X = chkOption7.Location.X;
        NewPoint.Y = chkOption6.Location.Y + chkOption2.Height + 5;
        chkOption5.Location = NewPoint;

        NewPoint = chkOption7.Location;
        // The second column starts after option 5's width plus 10 and holds options 4, 3, 8 and 1
        // from top to bottom.
        NewPoint.X = chkOption7.Location.X + chkOption5.Width + 10;
        chkOption4.Location = NewPoint;

        NewPoint = chkOption4.Location;
        NewPoint.Y = chkOption4.Location.Y + chkOption4.Height + 5;
        chkOption3.Location = NewPoint;

        NewPoint = chkOption3.Location;
        NewPoint.Y = chkOption3.Location.Y + chkOption4.Height + 5;
        chkOption8.Location = NewPoint;

        NewPoint = chkOption8.Location;
        NewPoint.Y = chkOption8.Location.Y + chkOption4.Height + 5;
        chkOption1.Location = NewPoint;

        NewPoint = lblNodes.Location;
        // The delay list is right-aligned under the selected URL list, 3 pixels below it, with its
        // check box to its left.
        NewPoint.X = SelectedListView.Location.X + SelectedListView.Width - cmbDelay.Width;
        NewPoint.Y = SelectedListView.Location.Y + SelectedListView.Height + 3;
        cmbDelay.Location = NewPoint;

        NewPoint = chkDelay.Location;
        NewPoint.X = cmbDelay.Location.X - chkDelay.Width - 2;
        NewPoint.Y = cmbDelay.Location.Y + 3;
        chkDelay.Location = NewPoint;

        NewPoint = cmbAgent.Location;
        // lblNodes goes 5 pixels below option 5, and the row under it runs left to right:
        // parameter box, node list, index label and list, number label and list.
        NewPoint.X = grpAction.Location.X + 10;
        NewPoint.Y = chkOption5.Location.Y + chkOption5.Height + 5;
        lblNodes.Location = NewPoint;


        NewPoint = lblNodes.Location;
        NewPoint.X = grpAction.Location.X + 10;
        NewPoint.Y = lblNodes.Location.Y + lblNodes.Height + 10;
        chkParameter.Location = NewPoint;

        NewPoint = cmbNodes.Location;
        NewPoint.X = chkParameter.Location.X + chkParameter.Width + 10;
        NewPoint.Y = chkParameter.Location.Y - 5;
        cmbNodes.Location = NewPoint;

        NewPoint = chkParameter.Location;
        NewPoint.X = cmbNodes.Location.X + cmbNodes.Width + 10;
        NewPoint.Y = lblNodes.Location.Y + lblNodes.Height + 10;
        lblIndex.Location = NewPoint;

        NewPoint = cmbNodes.Location;
        NewPoint.X = lblIndex.Location.X + lblIndex.Width + 2;
        NewPoint.Y = lblNodes.Location.Y + lblNodes.Height + 5;
        cmbIndex.Location = NewPoint;

        NewPoint = cmbNodes.Location;
        NewPoint.X = cmbIndex.Location.X + cmbIndex.Width + 10;
        NewPoint.Y = lblNodes.Location.Y + lblNodes.Height + 10;
        lblNumber.Location = NewPoint;

        NewPoint = cmbNodes.Location;
        NewPoint.X = lblNumber.Location.X + lblNumber.Width + 2;
        NewPoint.Y = lblNodes.Location.Y + lblNodes.Height + 5;
        cmbNumber.Location = NewPoint;

        //2- form inner layout
        NewPoint = txtName.Location;
        // lblName moves left of txtName and 4 pixels down; txtName is then placed right of it and
        // 4 up, so the box keeps its position and only the label shifts.
        NewPoint.X = txtName.Location.X - lblName.Width - 2;
        NewPoint.Y = NewPoint.Y + 4;
        lblName.Location = NewPoint;

        NewPoint = lblName.Location;
        NewPoint.X = NewPoint.X + lblName.Width + 2;
        NewPoint.Y = NewPoint.Y - 4;
        txtName.Location = NewPoint;

        NewPoint = lblName.Location;
        // The rest of the row is chained left to right: with txtName at X 88 and width 203, the
        // min label lands at 88 + 203 + 10 = 301.
        NewPoint.X = txtName.Location.X + txtName.Width + 10;
        NewPoint.Y = lblName.Location.Y;
        lblMinValue.Location = NewPoint;

        NewPoint = txtName.Location;
        NewPoint.X = lblMinValue.Location.X + lblMinValue.Width + 2;
        NewPoint.Y = txtName.Location.Y;
        txtMinValue.Location = NewPoint;

        NewPoint = txtMinValue.Location;
        NewPoint.X = txtMinValue.Location.X + txtMinValue.Width + 10;
        NewPoint.Y = lblName.Location.Y;
        lblMaxValue.Location = NewPoint;

        NewPoint = lblMaxValue.Location;
        NewPoint.X = lblMaxValue.Location.X + lblMaxValue.Width + 2;
        NewPoint.Y = txtName.Location.Y;
        txtMaxValue.Location = NewPoint;

        NewPoint = lblMode.Location;
        NewPoint.X = txtMaxValue.Location.X + txtMaxValue.Width + 10;
        NewPoint.Y = lblName.Location.Y;
        lblMode.Location = NewPoint;

        NewPoint = cmbMode.Location;
        NewPoint.X = lblMode.Location.X + lblMode.Width + 2;
        NewPoint.Y = txtName.Location.Y;
        cmbMode.Location = NewPoint;

        NewPoint = lblRegex.Location;
        NewPoint.X = cmbMode.Location.X + cmbMode.Width + 10;
        NewPoint.Y = lblName.Location.Y;
        lblRegex.Location = NewPoint;

        NewPoint = txtRegex.Location;
        NewPoint.X = lblRegex.Location.X + lblRegex.Width + 2;
        NewPoint.Y = txtName.Location.Y;
        txtRegex.Location = NewPoint;

        NewPoint = picEmail.Location;
        // The two preset picture buttons sit side by side just under the regex box.
        NewPoint.X = txtRegex.Location.X + 2;
        NewPoint.Y = txtRegex.Location.Y + txtRegex.Height + 2;
        picEmail.Location = NewPoint;

        NewPoint = picEmail.Location;
        NewPoint.X = picEmail.Location.X + picEmail.Width + 2;
        picPhone.Location = NewPoint;

        NewPoint = chkFilter.Location;
        NewPoint.X = txtName.Location.X;
        NewPoint.Y = txtName.Location.Y + txtName.Height + 10;
        chkFilter.Location = NewPoint;

        NewPoint = chkRegex.Location;
        NewPoint.X = txtName.Location.X;
        // chkRegex goes two box heights plus 12 below the name box, leaving room for chkFilter's
        // row between them.
        NewPoint.Y = txtName.Location.Y + txtName.Height * 2 + 12;
        chkRegex.Location = NewPoint;

        NewPoint = chkSpecial.Location;
        NewPoint.X = chkRegex.Location.X + chkRegex.Width + 12;
        NewPoint.Y = chkRegex.Location.Y;
        chkSpecial.Location = NewPoint;

        NewPoint = chkFilter.Location;
        NewPoint.X = chkFilter.Location.X + chkFilter.Width + 10;
        lblDefaultValue.Location = NewPoint;

        NewPoint = chkFilter.Location;
        NewPoint.X = lblDefaultValue.Location.X + lblDefaultValue.Width + 2;
        NewPoint.Y = txtName.Location.Y + txtName.Height + 10;
        txtDefaultValue.Location = NewPoint;

        NewPoint = chkFilter.Location;
        NewPoint.X = txtDefaultValue.Location.X + txtDefaultValue.Width + 2;
        NewPoint.Y = txtName.Location.Y + txtName.Height + 10;
        lblDefaultHint.Location = NewPoint;

        NewPoint = chkFilter.Location;
        NewPoint.X = lblMode.Location.X;
        chkFilterMatch.Location = NewPoint;

        NewPoint = chkFilterMatch.Location;
        NewPoint.Y = chkFilterMatch.Location.Y + chkFilterMatch.Height + 3;
        chkContains.Location = NewPoint;

        NewPoint = chkRegex.Location;
        NewPoint.Y = chkRegex.Location.Y + chkRegex.Height + 10;
        lblLimit.Location = NewPoint;

        NewPoint = lblLimit.Location;
        NewPoint.X = lblLimit.Location.X + lblLimit.Width + 2;
        NewPoint.Y = lblLimit.Location.Y - 4;
        txtLimit.Location = NewPoint;

        NewPoint = lblLimit.Location;
        // chkDistinct shares the limit row and lines up 10 pixels right of the default value
        // label.
        NewPoint.X = lblDefaultValue.Location.X + 10;
        chkDistinct.Location = NewPoint;
    }

    /// <summary>
    /// Recurses through the whole tree and moves each text box, rich text box, combo box and button
    /// to the top of its parent's z-order, so labels and panels that overlap them after
    /// ArrangeLayout do not cover them.
    /// </summary>
    private void BringInputsToFront(Control.ControlCollection ctrls)
    {
        foreach (Control ctrl in ctrls)
        {
            if (ctrl.Controls != null)
            {
                BringInputsToFront(ctrl.Controls);
            }
            if (ctrl != null)
            {
                if (ctrl is TextBox || ctrl is RichTextBox || ctrl is ComboBox || ctrl is Button)
                {
                    ctrl.BringToFront();
                }
            }
        }
    }

    #region Research XPath in full webpage 

    /// <summary>
    /// Sends the current regex lines by calling the Leave handler directly, so the browser gets
    /// them without the box losing focus.
    /// </summary>
    public void PushRegexSettings()
    {
        txtRegex_Leave(null, null);
    }

    private void txtRegex_Leave(object sender, EventArgs e)
    {
        try
        {
            // Lines are joined without browser resolution and wrapped in a fixed script; an empty
            // box sends the wrapper with nothing between.
            string strValue = GetRegexLines(false);

            var script = Strings.cch + strValue + Strings.ᢰᙎ;

            _browser.ExecuteScript(script, true);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, Strings.ᢲᙎ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    #endregion

    #region mail & phone

    private void picEmail_Click(object sender, EventArgs e)
    {
        // Each picture replaces the whole regex box with a stored pattern; nothing is sent from
        // here.
        txtRegex.Text = Strings.ᣂᙎ;
    }

    private void picPhone_Click(object sender, EventArgs e)
    {
        txtRegex.Text = Strings.ᣄᙎ;
    }

    #endregion

    #region Designer generated code

    private void lblNodes_Resize(object sender, EventArgs e)
    {
        // A size change of this label reruns the whole layout; ArrangeLayout only moves the label,
        // and a move does not raise Resize again.
        ArrangeLayout();
    }

    /// <summary>
    /// The editor form is not in components, so it is disposed here separately when disposing is
    /// true.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        if (disposing)
            _entryEditor.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer code: creates every control, sets sizes, anchors and fonts, wires the event
    /// handlers and builds the parent and child tree, with layout suspended until the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XpathExtractorControl));
        this.cmbNumber = new System.Windows.Forms.ComboBox();
        this.lblNumber = new System.Windows.Forms.Label();
        this.chkOption1 = new System.Windows.Forms.CheckBox();
        this.chkOption2 = new System.Windows.Forms.CheckBox();
        this.chkOption3 = new System.Windows.Forms.CheckBox();
        this.chkOption4 = new System.Windows.Forms.CheckBox();
        this.chkOption5 = new System.Windows.Forms.CheckBox();
        this.chkOption6 = new System.Windows.Forms.CheckBox();
        this.chkOption7 = new System.Windows.Forms.CheckBox();
        this.txtNotes = new System.Windows.Forms.TextBox();
        this.chkFilter = new System.Windows.Forms.CheckBox();
        this.chkOption8 = new System.Windows.Forms.CheckBox();
        this.cmbAgent = new System.Windows.Forms.ComboBox();
        this.txtStatus = new System.Windows.Forms.TextBox();
        this.lvLinks = new System.Windows.Forms.ListView();
        this.SelectedListView = new System.Windows.Forms.ListView();
        this.txtExpression = new System.Windows.Forms.TextBox();
        this.lblExpression = new System.Windows.Forms.Label();
        this.txtDefaultValue = new System.Windows.Forms.TextBox();
        this.txtConditions = new System.Windows.Forms.TextBox();
        this.lblDefaultValue = new System.Windows.Forms.Label();
        this.cmbDelay = new System.Windows.Forms.ComboBox();
        this.chkDelay = new System.Windows.Forms.CheckBox();
        this.lblConditions = new System.Windows.Forms.Label();
        this.lblDefaultHint = new System.Windows.Forms.Label();
        this.lblMode = new System.Windows.Forms.Label();
        this.txtMinValue = new System.Windows.Forms.TextBox();
        this.lblMinValue = new System.Windows.Forms.Label();
        this.lblAgent = new System.Windows.Forms.Label();
        this.grpLinks = new System.Windows.Forms.GroupBox();
        this.btnMoveLeft = new System.Windows.Forms.Button();
        this.btnMoveRight = new System.Windows.Forms.Button();
        this.cmbFields = new System.Windows.Forms.ComboBox();
        this.lblAction = new System.Windows.Forms.Label();
        this.cmbMode = new System.Windows.Forms.ComboBox();
        this.lblFields = new System.Windows.Forms.Label();
        this.txtName = new System.Windows.Forms.TextBox();
        this.tabResults = new System.Windows.Forms.TabControl();
        this.tabXpath = new System.Windows.Forms.TabPage();
        this.chkScriptMode = new System.Windows.Forms.CheckBox();
        this.lblXpathHint = new System.Windows.Forms.Label();
        this.lblXpath = new System.Windows.Forms.Label();
        this.btnTest = new System.Windows.Forms.Button();
        this.txtXpath = new System.Windows.Forms.TextBox();
        this.tabResult = new System.Windows.Forms.TabPage();
        this.rtbResult = new System.Windows.Forms.RichTextBox();
        this.tabHtml = new System.Windows.Forms.TabPage();
        this.rtbHtml = new System.Windows.Forms.RichTextBox();
        this.tabText = new System.Windows.Forms.TabPage();
        this.rtbText = new System.Windows.Forms.RichTextBox();
        this.tabLogs = new System.Windows.Forms.TabPage();
        this.rtbLogs = new System.Windows.Forms.RichTextBox();
        this.grpSettings = new System.Windows.Forms.GroupBox();
        this.lblLimit = new System.Windows.Forms.Label();
        this.txtLimit = new System.Windows.Forms.TextBox();
        this.chkDistinct = new System.Windows.Forms.CheckBox();
        this.txtMaxValue = new System.Windows.Forms.TextBox();
        this.lblMaxValue = new System.Windows.Forms.Label();
        this.chkSpecial = new System.Windows.Forms.CheckBox();
        this.chkContains = new System.Windows.Forms.CheckBox();
        this.chkRegex = new System.Windows.Forms.CheckBox();
        this.picPhone = new System.Windows.Forms.PictureBox();
        this.picEmail = new System.Windows.Forms.PictureBox();
        this.chkFilterMatch = new System.Windows.Forms.CheckBox();
        this.btnCancelEdit = new System.Windows.Forms.Button();
        this.lblRegex = new System.Windows.Forms.Label();
        this.btnClose = new System.Windows.Forms.Button();
        this.txtRegex = new System.Windows.Forms.TextBox();
        this.btnOk = new System.Windows.Forms.Button();
        this.pnlConditions = new System.Windows.Forms.Panel();
        this.lblFormattingHint = new System.Windows.Forms.Label();
        this.btnFormatting = new System.Windows.Forms.Button();
        this.pnlExpression = new System.Windows.Forms.Panel();
        this.btnTestExpression = new System.Windows.Forms.Button();
        this.chkRight = new System.Windows.Forms.CheckBox();
        this.pnlNotes = new System.Windows.Forms.Panel();
        this.btnTestNotes = new System.Windows.Forms.Button();
        this.lblNotes = new System.Windows.Forms.Label();
        this.chkMiddle = new System.Windows.Forms.CheckBox();
        this.lblName = new System.Windows.Forms.Label();
        this.pnlTabs = new System.Windows.Forms.Panel();
        this.cmbAction = new System.Windows.Forms.ComboBox();
        this.grpAction = new System.Windows.Forms.GroupBox();
        this.chkParameter = new System.Windows.Forms.CheckBox();
        this.lblNodes = new System.Windows.Forms.Label();
        this.cmbNodes = new System.Windows.Forms.ComboBox();
        this.cmbIndex = new System.Windows.Forms.ComboBox();
        this.lblIndex = new System.Windows.Forms.Label();
        this.pnlTitle = new System.Windows.Forms.Panel();
        this.picTitle = new System.Windows.Forms.PictureBox();
        this.btnCloseTitle = new System.Windows.Forms.Button();
        this.lblTitle = new System.Windows.Forms.Label();
        this.grpLinks.SuspendLayout();
        this.tabResults.SuspendLayout();
        this.tabXpath.SuspendLayout();
        this.tabResult.SuspendLayout();
        this.tabHtml.SuspendLayout();
        this.tabText.SuspendLayout();
        this.tabLogs.SuspendLayout();
        this.grpSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picPhone)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picEmail)).BeginInit();
        this.pnlConditions.SuspendLayout();
        this.pnlExpression.SuspendLayout();
        this.pnlNotes.SuspendLayout();
        this.pnlTabs.SuspendLayout();
        this.grpAction.SuspendLayout();
        this.pnlTitle.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
        this.SuspendLayout();
        // 
        // cmbNumber
        // 
        this.cmbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbNumber.Font = new System.Drawing.Font(Strings.ᣆᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbNumber.FormattingEnabled = true;
        this.cmbNumber.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            Strings.ᣈᙎ,
            Strings.ᣊᙎ,
            Strings.ᣘᙎ,
            Strings.ᣎᙎ,
            Strings.cci,
            Strings.ᣒᙎ,
            Strings.ᣔᙎ,
            Strings.ᣖᙎ,
            Strings.ᣀᙎ,
            Strings.ᣚᙎ,
            Strings.ᣙᙎ});
        this.cmbNumber.Location = new System.Drawing.Point(969, 123);
        this.cmbNumber.Name = Strings.ᣞᙎ;
        this.cmbNumber.Size = new System.Drawing.Size(79, 21);
        this.cmbNumber.TabIndex = 26;
        this.cmbNumber.SelectedIndexChanged += new System.EventHandler(this.cmbNumber_SelectedIndexChanged);
        // 
        // lblNumber
        // 
        this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lblNumber.AutoSize = true;
        this.lblNumber.Font = new System.Drawing.Font(Strings.ᣠᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNumber.ForeColor = System.Drawing.Color.Black;
        this.lblNumber.Location = new System.Drawing.Point(861, 125);
        this.lblNumber.Name = Strings.ᣢᙎ;
        this.lblNumber.Size = new System.Drawing.Size(105, 13);
        this.lblNumber.TabIndex = 27;
        this.lblNumber.Text = Strings.ᣤᙎ;
        // 
        // chkOption1
        // 
        this.chkOption1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption1.AutoSize = true;
        this.chkOption1.Checked = true;
        this.chkOption1.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkOption1.ForeColor = System.Drawing.Color.Black;
        this.chkOption1.Location = new System.Drawing.Point(861, 83);
        this.chkOption1.Name = Strings.ᣦᙎ;
        this.chkOption1.Size = new System.Drawing.Size(228, 17);
        this.chkOption1.TabIndex = 36;
        this.chkOption1.Text = Strings.ᣨᙎ;
        this.chkOption1.UseVisualStyleBackColor = true;
        this.chkOption1.CheckedChanged += new System.EventHandler(this.chkOption1_CheckedChanged);
        // 
        // chkOption2
        // 
        this.chkOption2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption2.AutoSize = true;
        this.chkOption2.ForeColor = System.Drawing.Color.Black;
        this.chkOption2.Location = new System.Drawing.Point(583, 36);
        this.chkOption2.Name = Strings.ᣪᙎ;
        this.chkOption2.Size = new System.Drawing.Size(173, 17);
        this.chkOption2.TabIndex = 35;
        this.chkOption2.Text = Strings.ᣬᙎ;
        this.chkOption2.UseVisualStyleBackColor = true;
        this.chkOption2.CheckedChanged += new System.EventHandler(this.chkOption2_CheckedChanged);
        // 
        // chkOption3
        // 
        this.chkOption3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption3.AutoSize = true;
        this.chkOption3.ForeColor = System.Drawing.Color.Black;
        this.chkOption3.Location = new System.Drawing.Point(861, 36);
        this.chkOption3.Name = Strings.ᣮᙎ;
        this.chkOption3.Size = new System.Drawing.Size(178, 17);
        this.chkOption3.TabIndex = 34;
        this.chkOption3.Text = Strings.ᣰᙎ;
        this.chkOption3.UseVisualStyleBackColor = true;
        this.chkOption3.CheckedChanged += new System.EventHandler(this.chkOption3_CheckedChanged);
        // 
        // chkOption4
        // 
        this.chkOption4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption4.AutoSize = true;
        this.chkOption4.ForeColor = System.Drawing.Color.Black;
        this.chkOption4.Location = new System.Drawing.Point(861, 12);
        this.chkOption4.Name = Strings.ᣲᙎ;
        this.chkOption4.Size = new System.Drawing.Size(203, 17);
        this.chkOption4.TabIndex = 33;
        this.chkOption4.Text = Strings.ᤂᙎ;
        this.chkOption4.UseVisualStyleBackColor = true;
        this.chkOption4.CheckedChanged += new System.EventHandler(this.chkOption4_CheckedChanged);
        // 
        // chkOption5
        // 
        this.chkOption5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption5.AutoSize = true;
        this.chkOption5.Checked = true;
        this.chkOption5.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkOption5.ForeColor = System.Drawing.Color.Black;
        this.chkOption5.Location = new System.Drawing.Point(583, 83);
        this.chkOption5.Name = Strings.ᤄᙎ;
        this.chkOption5.Size = new System.Drawing.Size(256, 17);
        this.chkOption5.TabIndex = 32;
        this.chkOption5.Text = Strings.ᤆᙎ;
        this.chkOption5.UseVisualStyleBackColor = true;
        this.chkOption5.CheckedChanged += new System.EventHandler(this.chkOption5_CheckedChanged);
        // 
        // chkOption6
        // 
        this.chkOption6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption6.AutoSize = true;
        this.chkOption6.Checked = true;
        this.chkOption6.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkOption6.ForeColor = System.Drawing.Color.Black;
        this.chkOption6.Location = new System.Drawing.Point(583, 59);
        this.chkOption6.Name = Strings.ᤈᙎ;
        this.chkOption6.Size = new System.Drawing.Size(232, 17);
        this.chkOption6.TabIndex = 28;
        this.chkOption6.Text = Strings.ᤊᙎ;
        this.chkOption6.UseVisualStyleBackColor = true;
        this.chkOption6.CheckedChanged += new System.EventHandler(this.chkOption6_CheckedChanged);
        // 
        // chkOption7
        // 
        this.chkOption7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption7.AutoSize = true;
        this.chkOption7.ForeColor = System.Drawing.Color.Black;
        this.chkOption7.Location = new System.Drawing.Point(583, 12);
        this.chkOption7.Name = Strings.ᤘᙎ;
        this.chkOption7.Size = new System.Drawing.Size(195, 17);
        this.chkOption7.TabIndex = 27;
        this.chkOption7.Text = Strings.ᤎᙎ;
        this.chkOption7.UseVisualStyleBackColor = true;
        this.chkOption7.CheckedChanged += new System.EventHandler(this.chkOption7_CheckedChanged);
        // 
        // txtNotes
        // 
        this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.txtNotes.Location = new System.Drawing.Point(4, 25);
        this.txtNotes.Multiline = true;
        this.txtNotes.Name = Strings.cck;
        this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtNotes.Size = new System.Drawing.Size(354, 68);
        this.txtNotes.TabIndex = 27;
        // 
        // chkFilter
        // 
        this.chkFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkFilter.AutoSize = true;
        this.chkFilter.ForeColor = System.Drawing.Color.Black;
        this.chkFilter.Location = new System.Drawing.Point(75, 59);
        this.chkFilter.Name = Strings.ᤒᙎ;
        this.chkFilter.Size = new System.Drawing.Size(216, 17);
        this.chkFilter.TabIndex = 25;
        this.chkFilter.Text = Strings.ᤔᙎ;
        this.chkFilter.UseVisualStyleBackColor = true;
        // 
        // chkOption8
        // 
        this.chkOption8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.chkOption8.AutoSize = true;
        this.chkOption8.ForeColor = System.Drawing.Color.Black;
        this.chkOption8.Location = new System.Drawing.Point(861, 59);
        this.chkOption8.Name = Strings.ᤖᙎ;
        this.chkOption8.Size = new System.Drawing.Size(238, 17);
        this.chkOption8.TabIndex = 26;
        this.chkOption8.Text = Strings.ᤀᙎ;
        this.chkOption8.UseVisualStyleBackColor = true;
        this.chkOption8.CheckedChanged += new System.EventHandler(this.chkOption8_CheckedChanged);
        // 
        // cmbAgent
        // 
        this.cmbAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbAgent.DropDownWidth = 200;
        this.cmbAgent.Font = new System.Drawing.Font(Strings.ᤚᙎ, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbAgent.ForeColor = System.Drawing.Color.Black;
        this.cmbAgent.FormattingEnabled = true;
        this.cmbAgent.ItemHeight = 16;
        this.cmbAgent.Items.AddRange(new object[] {
            Strings.ᤙᙎ});
        this.cmbAgent.Location = new System.Drawing.Point(187, 75);
        this.cmbAgent.Name = Strings.ᤞᙎ;
        this.cmbAgent.Size = new System.Drawing.Size(307, 24);
        this.cmbAgent.Sorted = true;
        this.cmbAgent.TabIndex = 11;
        this.cmbAgent.SelectedIndexChanged += new System.EventHandler(this.cmbAgent_SelectedIndexChanged);
        this.cmbAgent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAgent_KeyPress);
        // 
        // txtStatus
        // 
        this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.txtStatus.BackColor = System.Drawing.SystemColors.Info;
        this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtStatus.ForeColor = System.Drawing.Color.Blue;
        this.txtStatus.Location = new System.Drawing.Point(5, 268);
        this.txtStatus.Multiline = true;
        this.txtStatus.Name = Strings.cco;
        this.txtStatus.ReadOnly = true;
        this.txtStatus.Size = new System.Drawing.Size(709, 36);
        this.txtStatus.TabIndex = 31;
        // 
        // lvLinks
        // 
        this.lvLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.lvLinks.BackColor = System.Drawing.Color.Azure;
        this.lvLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lvLinks.Font = new System.Drawing.Font(Strings.ccq, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lvLinks.HideSelection = false;
        this.lvLinks.Location = new System.Drawing.Point(6, 19);
        this.lvLinks.Name = Strings.ccs;
        this.lvLinks.Size = new System.Drawing.Size(170, 103);
        this.lvLinks.Sorting = System.Windows.Forms.SortOrder.Ascending;
        this.lvLinks.TabIndex = 17;
        this.lvLinks.UseCompatibleStateImageBehavior = false;
        this.lvLinks.DoubleClick += new System.EventHandler(this.lvLinks_DoubleClick);
        // 
        // SelectedListView
        // 
        this.SelectedListView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
        this.SelectedListView.BackColor = System.Drawing.Color.Azure;
        this.SelectedListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.SelectedListView.Font = new System.Drawing.Font(Strings.ccu, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.SelectedListView.HideSelection = false;
        this.SelectedListView.Location = new System.Drawing.Point(221, 19);
        this.SelectedListView.Name = Strings.ccw;
        this.SelectedListView.Size = new System.Drawing.Size(173, 103);
        this.SelectedListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        this.SelectedListView.TabIndex = 14;
        this.SelectedListView.UseCompatibleStateImageBehavior = false;
        this.SelectedListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SelectedListView_MouseDoubleClick);
        // 
        // txtExpression
        // 
        this.txtExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.txtExpression.Location = new System.Drawing.Point(4, 25);
        this.txtExpression.Multiline = true;
        this.txtExpression.Name = Strings.ccy;
        this.txtExpression.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtExpression.Size = new System.Drawing.Size(346, 68);
        this.txtExpression.TabIndex = 13;
        // 
        // lblExpression
        // 
        this.lblExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblExpression.AutoSize = true;
        this.lblExpression.Font = new System.Drawing.Font(Strings.cda, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblExpression.ForeColor = System.Drawing.Color.Black;
        this.lblExpression.Location = new System.Drawing.Point(4, 5);
        this.lblExpression.Name = Strings.cdc;
        this.lblExpression.Size = new System.Drawing.Size(286, 13);
        this.lblExpression.TabIndex = 12;
        this.lblExpression.Text = Strings.cde;
        // 
        // txtDefaultValue
        // 
        this.txtDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.txtDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtDefaultValue.Location = new System.Drawing.Point(543, 58);
        this.txtDefaultValue.Name = Strings.cdg;
        this.txtDefaultValue.Size = new System.Drawing.Size(47, 20);
        this.txtDefaultValue.TabIndex = 12;
        this.txtDefaultValue.Text = Strings.cdi;
        this.txtDefaultValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.txtDefaultValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
        // 
        // txtConditions
        // 
        this.txtConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.txtConditions.Location = new System.Drawing.Point(3, 25);
        this.txtConditions.Multiline = true;
        this.txtConditions.Name = Strings.cdk;
        this.txtConditions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtConditions.Size = new System.Drawing.Size(361, 68);
        this.txtConditions.TabIndex = 20;
        // 
        // lblDefaultValue
        // 
        this.lblDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblDefaultValue.AutoSize = true;
        this.lblDefaultValue.Font = new System.Drawing.Font(Strings.cdm, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDefaultValue.ForeColor = System.Drawing.Color.Black;
        this.lblDefaultValue.Location = new System.Drawing.Point(412, 61);
        this.lblDefaultValue.Name = Strings.cdo;
        this.lblDefaultValue.Size = new System.Drawing.Size(128, 13);
        this.lblDefaultValue.TabIndex = 11;
        this.lblDefaultValue.Text = Strings.cdq;
        // 
        // cmbDelay
        // 
        this.cmbDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDelay.Enabled = false;
        this.cmbDelay.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmbDelay.Font = new System.Drawing.Font(Strings.ᥘᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbDelay.FormattingEnabled = true;
        this.cmbDelay.Location = new System.Drawing.Point(242, 126);
        this.cmbDelay.Name = Strings.cdt;
        this.cmbDelay.Size = new System.Drawing.Size(79, 21);
        this.cmbDelay.TabIndex = 40;
        this.cmbDelay.SelectedIndexChanged += new System.EventHandler(this.cmbDelay_SelectedIndexChanged);
        // 
        // chkDelay
        // 
        this.chkDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.chkDelay.AutoSize = true;
        this.chkDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.chkDelay.Location = new System.Drawing.Point(16, 130);
        this.chkDelay.Name = Strings.cdu;
        this.chkDelay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.chkDelay.Size = new System.Drawing.Size(221, 17);
        this.chkDelay.TabIndex = 28;
        this.chkDelay.Text = Strings.ᥒᙎ;
        this.chkDelay.UseVisualStyleBackColor = true;
        this.chkDelay.CheckedChanged += new System.EventHandler(this.chkDelay_CheckedChanged);
        // 
        // lblConditions
        // 
        this.lblConditions.AutoSize = true;
        this.lblConditions.Font = new System.Drawing.Font(Strings.ᥔᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblConditions.ForeColor = System.Drawing.Color.Black;
        this.lblConditions.Location = new System.Drawing.Point(0, 5);
        this.lblConditions.Name = Strings.ᥖᙎ;
        this.lblConditions.Size = new System.Drawing.Size(272, 13);
        this.lblConditions.TabIndex = 19;
        this.lblConditions.Text = Strings.cdv;
        // 
        // lblDefaultHint
        // 
        this.lblDefaultHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblDefaultHint.AutoSize = true;
        this.lblDefaultHint.Font = new System.Drawing.Font(Strings.ᥚᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDefaultHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.lblDefaultHint.Location = new System.Drawing.Point(589, 61);
        this.lblDefaultHint.Name = Strings.ᥙᙎ;
        this.lblDefaultHint.Size = new System.Drawing.Size(46, 13);
        this.lblDefaultHint.TabIndex = 13;
        this.lblDefaultHint.Text = Strings.ᥞᙎ;
        // 
        // lblMode
        // 
        this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblMode.AutoSize = true;
        this.lblMode.Font = new System.Drawing.Font(Strings.ᥠᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMode.ForeColor = System.Drawing.Color.Black;
        this.lblMode.Location = new System.Drawing.Point(652, 26);
        this.lblMode.Name = Strings.ᥢᙎ;
        this.lblMode.Size = new System.Drawing.Size(56, 13);
        this.lblMode.TabIndex = 15;
        this.lblMode.Text = Strings.ᥤᙎ;
        // 
        // txtMinValue
        // 
        this.txtMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.txtMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtMinValue.Location = new System.Drawing.Point(411, 22);
        this.txtMinValue.Name = Strings.ᥦᙎ;
        this.txtMinValue.Size = new System.Drawing.Size(47, 20);
        this.txtMinValue.TabIndex = 10;
        this.txtMinValue.Text = "0";
        this.txtMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.txtMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
        // 
        // lblMinValue
        // 
        this.lblMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblMinValue.AutoSize = true;
        this.lblMinValue.Font = new System.Drawing.Font(Strings.ᥨᙎ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMinValue.ForeColor = System.Drawing.Color.Black;
        this.lblMinValue.Location = new System.Drawing.Point(318, 25);
        this.lblMinValue.Name = Strings.ᥪᙎ;
        this.lblMinValue.Size = new System.Drawing.Size(91, 13);
        this.lblMinValue.TabIndex = 9;
        this.lblMinValue.Text = Strings.ᥬᙎ;
        // 
        // lblAgent
        // 
        this.lblAgent.AutoSize = true;
        this.lblAgent.Font = new System.Drawing.Font(Strings.cdx, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAgent.ForeColor = System.Drawing.Color.Black;
        this.lblAgent.Location = new System.Drawing.Point(45, 80);
        this.lblAgent.Name = Strings.ᥰᙎ;
        this.lblAgent.Size = new System.Drawing.Size(133, 13);
        this.lblAgent.TabIndex = 10;
        this.lblAgent.Text = Strings.ᥲᙎ;
        // 
        // grpLinks
        // 
        this.grpLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.grpLinks.Controls.Add(this.cmbDelay);
        this.grpLinks.Controls.Add(this.chkDelay);
        this.grpLinks.Controls.Add(this.lvLinks);
        this.grpLinks.Controls.Add(this.btnMoveLeft);
        this.grpLinks.Controls.Add(this.SelectedListView);
        this.grpLinks.Controls.Add(this.btnMoveRight);
        this.grpLinks.Font = new System.Drawing.Font(Strings.ᙂᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpLinks.ForeColor = System.Drawing.Color.Firebrick;
        this.grpLinks.Location = new System.Drawing.Point(716, 35);
        this.grpLinks.Name = Strings.ᙄᙏ;
        this.grpLinks.Size = new System.Drawing.Size(395, 152);
        this.grpLinks.TabIndex = 32;
        this.grpLinks.TabStop = false;
        this.grpLinks.Text = Strings.ᙆᙏ;
        // 
        // btnMoveLeft
        // 
        this.btnMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMoveLeft.BackColor = System.Drawing.Color.Transparent;
        this.btnMoveLeft.BackgroundImage = global::RentaLia.Properties.Resources.nav_left_green;
        this.btnMoveLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btnMoveLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnMoveLeft.Font = new System.Drawing.Font(Strings.ᙈᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnMoveLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(227)))), ((int)(((byte)(249)))));
        this.btnMoveLeft.Location = new System.Drawing.Point(183, 83);
        this.btnMoveLeft.Name = Strings.ᙊᙏ;
        this.btnMoveLeft.Size = new System.Drawing.Size(31, 35);
        this.btnMoveLeft.TabIndex = 16;
        this.btnMoveLeft.UseVisualStyleBackColor = false;
        this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
        // 
        // btnMoveRight
        // 
        this.btnMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMoveRight.BackColor = System.Drawing.Color.Transparent;
        this.btnMoveRight.BackgroundImage = global::RentaLia.Properties.Resources.nav_right_green;
        this.btnMoveRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btnMoveRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnMoveRight.Font = new System.Drawing.Font(Strings.ᙘᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnMoveRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(227)))), ((int)(((byte)(249)))));
        this.btnMoveRight.Location = new System.Drawing.Point(183, 42);
        this.btnMoveRight.Name = Strings.ᙎᙏ;
        this.btnMoveRight.Size = new System.Drawing.Size(31, 35);
        this.btnMoveRight.TabIndex = 15;
        this.btnMoveRight.UseVisualStyleBackColor = false;
        this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
        // 
        // cmbFields
        // 
        this.cmbFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbFields.DropDownWidth = 200;
        this.cmbFields.Font = new System.Drawing.Font(Strings.ᙾᙏ, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbFields.ForeColor = System.Drawing.Color.Black;
        this.cmbFields.FormattingEnabled = true;
        this.cmbFields.ItemHeight = 16;
        this.cmbFields.Location = new System.Drawing.Point(187, 43);
        this.cmbFields.Name = Strings.ᙒᙏ;
        this.cmbFields.Size = new System.Drawing.Size(307, 24);
        this.cmbFields.TabIndex = 7;
        this.cmbFields.SelectedIndexChanged += new System.EventHandler(this.cmbFields_SelectedIndexChanged);
        // 
        // lblAction
        // 
        this.lblAction.AutoSize = true;
        this.lblAction.Font = new System.Drawing.Font(Strings.ᙔᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAction.ForeColor = System.Drawing.Color.Black;
        this.lblAction.Location = new System.Drawing.Point(93, 15);
        this.lblAction.Name = Strings.ᙖᙏ;
        this.lblAction.Size = new System.Drawing.Size(85, 13);
        this.lblAction.TabIndex = 6;
        this.lblAction.Text = Strings.ᙀᙏ;
        // 
        // cmbMode
        // 
        this.cmbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbMode.Font = new System.Drawing.Font(Strings.ᙚᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbMode.FormattingEnabled = true;
        this.cmbMode.Items.AddRange(new object[] {
            Strings.ᙙᙏ,
            Strings.ᙞᙏ});
        this.cmbMode.Location = new System.Drawing.Point(710, 23);
        this.cmbMode.Name = Strings.ᙠᙏ;
        this.cmbMode.Size = new System.Drawing.Size(85, 21);
        this.cmbMode.TabIndex = 14;
        // 
        // lblFields
        // 
        this.lblFields.AutoSize = true;
        this.lblFields.Font = new System.Drawing.Font(Strings.ᙢᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblFields.ForeColor = System.Drawing.Color.Black;
        this.lblFields.Location = new System.Drawing.Point(49, 48);
        this.lblFields.Name = Strings.ᙤᙏ;
        this.lblFields.Size = new System.Drawing.Size(129, 13);
        this.lblFields.TabIndex = 8;
        this.lblFields.Text = Strings.ᙦᙏ;
        // 
        // txtName
        // 
        this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtName.Location = new System.Drawing.Point(88, 23);
        this.txtName.Name = Strings.ᙨᙏ;
        this.txtName.Size = new System.Drawing.Size(203, 20);
        this.txtName.TabIndex = 8;
        // 
        // tabResults
        // 
        this.tabResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tabResults.Controls.Add(this.tabXpath);
        this.tabResults.Controls.Add(this.tabResult);
        this.tabResults.Controls.Add(this.tabHtml);
        this.tabResults.Controls.Add(this.tabText);
        this.tabResults.Controls.Add(this.tabLogs);
        this.tabResults.Font = new System.Drawing.Font(Strings.ᙪᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabResults.ItemSize = new System.Drawing.Size(50, 35);
        this.tabResults.Location = new System.Drawing.Point(-1, 3);
        this.tabResults.Margin = new System.Windows.Forms.Padding(6);
        this.tabResults.Name = Strings.ᙬᙏ;
        this.tabResults.Padding = new System.Drawing.Point(0, 0);
        this.tabResults.SelectedIndex = 0;
        this.tabResults.Size = new System.Drawing.Size(709, 155);
        this.tabResults.TabIndex = 0;
        this.tabResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.tabResults.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.tabResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // tabXpath
        // 
        this.tabXpath.BackColor = System.Drawing.Color.White;
        this.tabXpath.Controls.Add(this.chkScriptMode);
        this.tabXpath.Controls.Add(this.lblXpathHint);
        this.tabXpath.Controls.Add(this.lblXpath);
        this.tabXpath.Controls.Add(this.btnTest);
        this.tabXpath.Controls.Add(this.txtXpath);
        this.tabXpath.Location = new System.Drawing.Point(4, 39);
        this.tabXpath.Name = Strings.cdz;
        this.tabXpath.Padding = new System.Windows.Forms.Padding(3);
        this.tabXpath.Size = new System.Drawing.Size(701, 112);
        this.tabXpath.TabIndex = 0;
        this.tabXpath.Text = Strings.ᙰᙏ;
        // 
        // chkScriptMode
        // 
        this.chkScriptMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chkScriptMode.AutoSize = true;
        this.chkScriptMode.ForeColor = System.Drawing.Color.Maroon;
        this.chkScriptMode.Location = new System.Drawing.Point(0, 150);
        this.chkScriptMode.Name = Strings.ᙲᙏ;
        this.chkScriptMode.Size = new System.Drawing.Size(177, 17);
        this.chkScriptMode.TabIndex = 29;
        this.chkScriptMode.Text = Strings.ᝂᙏ;
        this.chkScriptMode.UseVisualStyleBackColor = true;
        this.chkScriptMode.CheckedChanged += new System.EventHandler(this.chkScriptMode_CheckedChanged);
        // 
        // lblXpathHint
        // 
        this.lblXpathHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblXpathHint.AutoSize = true;
        this.lblXpathHint.Font = new System.Drawing.Font(Strings.ᝄᙏ, 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblXpathHint.ForeColor = System.Drawing.Color.Green;
        this.lblXpathHint.Location = new System.Drawing.Point(307, 8);
        this.lblXpathHint.Name = Strings.ᝆᙏ;
        this.lblXpathHint.Size = new System.Drawing.Size(283, 13);
        this.lblXpathHint.TabIndex = 14;
        this.lblXpathHint.Text = Strings.ᝈᙏ;
        // 
        // lblXpath
        // 
        this.lblXpath.AutoSize = true;
        this.lblXpath.Font = new System.Drawing.Font(Strings.ᝊᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblXpath.Location = new System.Drawing.Point(0, 8);
        this.lblXpath.Name = Strings.ceb;
        this.lblXpath.Size = new System.Drawing.Size(189, 13);
        this.lblXpath.TabIndex = 13;
        this.lblXpath.Text = Strings.ᝎᙏ;
        // 
        // btnTest
        // 
        this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cec)));
        this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnTest.Font = new System.Drawing.Font(Strings.cee, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTest.ForeColor = System.Drawing.Color.DeepPink;
        this.btnTest.Location = new System.Drawing.Point(612, 1);
        this.btnTest.Name = Strings.ceg;
        this.btnTest.Size = new System.Drawing.Size(86, 23);
        this.btnTest.TabIndex = 12;
        this.btnTest.Text = Strings.cei;
        this.btnTest.UseVisualStyleBackColor = true;
        this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
        // 
        // txtXpath
        // 
        this.txtXpath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.txtXpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtXpath.Font = new System.Drawing.Font(Strings.ᝀᙏ, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtXpath.Location = new System.Drawing.Point(0, 26);
        this.txtXpath.Multiline = true;
        this.txtXpath.Name = Strings.cel;
        this.txtXpath.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txtXpath.ShortcutsEnabled = false;
        this.txtXpath.Size = new System.Drawing.Size(697, 82);
        this.txtXpath.TabIndex = 0;
        // 
        // tabResult
        // 
        this.tabResult.BackColor = System.Drawing.Color.White;
        this.tabResult.Controls.Add(this.rtbResult);
        this.tabResult.Location = new System.Drawing.Point(4, 39);
        this.tabResult.Name = Strings.cen;
        this.tabResult.Padding = new System.Windows.Forms.Padding(3);
        this.tabResult.Size = new System.Drawing.Size(701, 112);
        this.tabResult.TabIndex = 1;
        this.tabResult.Text = Strings.cep;
        // 
        // rtbResult
        // 
        this.rtbResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbResult.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbResult.Font = new System.Drawing.Font(Strings.ᝠᙏ, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbResult.Location = new System.Drawing.Point(3, 3);
        this.rtbResult.Name = Strings.ᝢᙏ;
        this.rtbResult.Size = new System.Drawing.Size(695, 106);
        this.rtbResult.TabIndex = 2;
        this.rtbResult.Text = "";
        // 
        // tabHtml
        // 
        this.tabHtml.BackColor = System.Drawing.Color.White;
        this.tabHtml.Controls.Add(this.rtbHtml);
        this.tabHtml.Location = new System.Drawing.Point(4, 39);
        this.tabHtml.Name = Strings.ᝤᙏ;
        this.tabHtml.Padding = new System.Windows.Forms.Padding(3);
        this.tabHtml.Size = new System.Drawing.Size(701, 112);
        this.tabHtml.TabIndex = 2;
        this.tabHtml.Text = Strings.ᝦᙏ;
        // 
        // rtbHtml
        // 
        this.rtbHtml.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbHtml.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbHtml.Font = new System.Drawing.Font(Strings.ᝨᙏ, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbHtml.Location = new System.Drawing.Point(3, 3);
        this.rtbHtml.Name = Strings.ᝪᙏ;
        this.rtbHtml.Size = new System.Drawing.Size(695, 106);
        this.rtbHtml.TabIndex = 3;
        this.rtbHtml.Text = "";
        // 
        // tabText
        // 
        this.tabText.Controls.Add(this.rtbText);
        this.tabText.Location = new System.Drawing.Point(4, 39);
        this.tabText.Name = Strings.ᝬᙏ;
        this.tabText.Padding = new System.Windows.Forms.Padding(3);
        this.tabText.Size = new System.Drawing.Size(701, 112);
        this.tabText.TabIndex = 3;
        this.tabText.Text = Strings.ᝮᙏ;
        this.tabText.UseVisualStyleBackColor = true;
        // 
        // rtbText
        // 
        this.rtbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbText.Font = new System.Drawing.Font(Strings.ᝰᙏ, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbText.Location = new System.Drawing.Point(3, 3);
        this.rtbText.Name = Strings.cet;
        this.rtbText.Size = new System.Drawing.Size(695, 106);
        this.rtbText.TabIndex = 4;
        this.rtbText.Text = "";
        // 
        // tabLogs
        // 
        this.tabLogs.Controls.Add(this.rtbLogs);
        this.tabLogs.Location = new System.Drawing.Point(4, 39);
        this.tabLogs.Name = Strings.គᙏ;
        this.tabLogs.Padding = new System.Windows.Forms.Padding(3);
        this.tabLogs.Size = new System.Drawing.Size(701, 112);
        this.tabLogs.TabIndex = 4;
        this.tabLogs.Text = Strings.ងᙏ;
        this.tabLogs.UseVisualStyleBackColor = true;
        // 
        // rtbLogs
        // 
        this.rtbLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtbLogs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbLogs.Font = new System.Drawing.Font(Strings.ឆᙏ, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rtbLogs.Location = new System.Drawing.Point(3, 3);
        this.rtbLogs.Name = Strings.ឈᙏ;
        this.rtbLogs.Size = new System.Drawing.Size(695, 106);
        this.rtbLogs.TabIndex = 0;
        this.rtbLogs.Text = "";
        // 
        // grpSettings
        // 
        this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpSettings.BackColor = System.Drawing.SystemColors.ButtonHighlight;
        this.grpSettings.Controls.Add(this.lblLimit);
        this.grpSettings.Controls.Add(this.txtLimit);
        this.grpSettings.Controls.Add(this.chkDistinct);
        this.grpSettings.Controls.Add(this.txtMaxValue);
        this.grpSettings.Controls.Add(this.lblMaxValue);
        this.grpSettings.Controls.Add(this.chkSpecial);
        this.grpSettings.Controls.Add(this.chkContains);
        this.grpSettings.Controls.Add(this.chkRegex);
        this.grpSettings.Controls.Add(this.picPhone);
        this.grpSettings.Controls.Add(this.picEmail);
        this.grpSettings.Controls.Add(this.chkFilterMatch);
        this.grpSettings.Controls.Add(this.btnCancelEdit);
        this.grpSettings.Controls.Add(this.txtStatus);
        this.grpSettings.Controls.Add(this.lblRegex);
        this.grpSettings.Controls.Add(this.btnClose);
        this.grpSettings.Controls.Add(this.txtRegex);
        this.grpSettings.Controls.Add(this.btnOk);
        this.grpSettings.Controls.Add(this.pnlConditions);
        this.grpSettings.Controls.Add(this.pnlExpression);
        this.grpSettings.Controls.Add(this.pnlNotes);
        this.grpSettings.Controls.Add(this.chkFilter);
        this.grpSettings.Controls.Add(this.txtDefaultValue);
        this.grpSettings.Controls.Add(this.lblDefaultValue);
        this.grpSettings.Controls.Add(this.lblDefaultHint);
        this.grpSettings.Controls.Add(this.cmbMode);
        this.grpSettings.Controls.Add(this.lblMode);
        this.grpSettings.Controls.Add(this.txtMinValue);
        this.grpSettings.Controls.Add(this.lblMinValue);
        this.grpSettings.Controls.Add(this.txtName);
        this.grpSettings.Controls.Add(this.lblName);
        this.grpSettings.Font = new System.Drawing.Font(Strings.ដᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpSettings.ForeColor = System.Drawing.Color.Firebrick;
        this.grpSettings.Location = new System.Drawing.Point(3, 352);
        this.grpSettings.Name = Strings.មᙏ;
        this.grpSettings.Size = new System.Drawing.Size(1106, 310);
        this.grpSettings.TabIndex = 26;
        this.grpSettings.TabStop = false;
        this.grpSettings.Text = Strings.ណᙏ;
        // 
        // lblLimit
        // 
        this.lblLimit.AutoSize = true;
        this.lblLimit.ForeColor = System.Drawing.Color.Black;
        this.lblLimit.Location = new System.Drawing.Point(73, 109);
        this.lblLimit.Name = Strings.ceu;
        this.lblLimit.Size = new System.Drawing.Size(157, 13);
        this.lblLimit.TabIndex = 47;
        this.lblLimit.Text = Strings.ធᙏ;
        // 
        // txtLimit
        // 
        this.txtLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.txtLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtLimit.Location = new System.Drawing.Point(245, 106);
        this.txtLimit.Name = Strings.បᙏ;
        this.txtLimit.Size = new System.Drawing.Size(55, 20);
        this.txtLimit.TabIndex = 46;
        this.txtLimit.Text = "0";
        this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.txtLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
        // 
        // chkDistinct
        // 
        this.chkDistinct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkDistinct.AutoSize = true;
        this.chkDistinct.ForeColor = System.Drawing.Color.Black;
        this.chkDistinct.Location = new System.Drawing.Point(412, 109);
        this.chkDistinct.Name = Strings.ពᙏ;
        this.chkDistinct.Size = new System.Drawing.Size(117, 17);
        this.chkDistinct.TabIndex = 44;
        this.chkDistinct.Text = Strings.កᙏ;
        this.chkDistinct.UseVisualStyleBackColor = true;
        // 
        // txtMaxValue
        // 
        this.txtMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.txtMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtMaxValue.Location = new System.Drawing.Point(599, 22);
        this.txtMaxValue.Name = Strings.រᙏ;
        this.txtMaxValue.Size = new System.Drawing.Size(47, 20);
        this.txtMaxValue.TabIndex = 43;
        this.txtMaxValue.Text = "0";
        this.txtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.txtMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericOnly_KeyPress);
        // 
        // lblMaxValue
        // 
        this.lblMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblMaxValue.AutoSize = true;
        this.lblMaxValue.Font = new System.Drawing.Font(Strings.យᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMaxValue.ForeColor = System.Drawing.Color.Black;
        this.lblMaxValue.Location = new System.Drawing.Point(501, 25);
        this.lblMaxValue.Name = Strings.ឞᙏ;
        this.lblMaxValue.Size = new System.Drawing.Size(94, 13);
        this.lblMaxValue.TabIndex = 42;
        this.lblMaxValue.Text = Strings.ហᙏ;
        // 
        // chkSpecial
        // 
        this.chkSpecial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkSpecial.AutoSize = true;
        this.chkSpecial.ForeColor = System.Drawing.Color.Blue;
        this.chkSpecial.Location = new System.Drawing.Point(412, 86);
        this.chkSpecial.Name = Strings.អᙏ;
        this.chkSpecial.Size = new System.Drawing.Size(148, 17);
        this.chkSpecial.TabIndex = 41;
        this.chkSpecial.Text = Strings.ឤᙏ;
        this.chkSpecial.UseVisualStyleBackColor = true;
        // 
        // chkContains
        // 
        this.chkContains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkContains.AutoSize = true;
        this.chkContains.ForeColor = System.Drawing.Color.Blue;
        this.chkContains.Location = new System.Drawing.Point(652, 82);
        this.chkContains.Name = Strings.ឦᙏ;
        this.chkContains.Size = new System.Drawing.Size(128, 17);
        this.chkContains.TabIndex = 40;
        this.chkContains.Text = Strings.ឨᙏ;
        this.chkContains.UseVisualStyleBackColor = true;
        // 
        // chkRegex
        // 
        this.chkRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkRegex.AutoSize = true;
        this.chkRegex.ForeColor = System.Drawing.Color.Black;
        this.chkRegex.Location = new System.Drawing.Point(76, 83);
        this.chkRegex.Name = Strings.ឪᙏ;
        this.chkRegex.Size = new System.Drawing.Size(272, 17);
        this.chkRegex.TabIndex = 39;
        this.chkRegex.Text = Strings.ឬᙏ;
        this.chkRegex.UseVisualStyleBackColor = true;
        // 
        // picPhone
        // 
        this.picPhone.BackgroundImage = global::RentaLia.Properties.Resources.phone;
        this.picPhone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.picPhone.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picPhone.ErrorImage = null;
        this.picPhone.InitialImage = null;
        this.picPhone.Location = new System.Drawing.Point(876, 88);
        this.picPhone.Name = Strings.ឮᙏ;
        this.picPhone.Size = new System.Drawing.Size(21, 18);
        this.picPhone.TabIndex = 38;
        this.picPhone.TabStop = false;
        this.picPhone.Click += new System.EventHandler(this.picPhone_Click);
        // 
        // picEmail
        // 
        this.picEmail.BackgroundImage = global::RentaLia.Properties.Resources.email;
        this.picEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.picEmail.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picEmail.Location = new System.Drawing.Point(854, 88);
        this.picEmail.Name = Strings.ឰᙏ;
        this.picEmail.Size = new System.Drawing.Size(21, 18);
        this.picEmail.TabIndex = 37;
        this.picEmail.TabStop = false;
        this.picEmail.Click += new System.EventHandler(this.picEmail_Click);
        // 
        // chkFilterMatch
        // 
        this.chkFilterMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkFilterMatch.AutoSize = true;
        this.chkFilterMatch.ForeColor = System.Drawing.Color.Blue;
        this.chkFilterMatch.Location = new System.Drawing.Point(652, 59);
        this.chkFilterMatch.Name = Strings.ឲᙏ;
        this.chkFilterMatch.Size = new System.Drawing.Size(122, 17);
        this.chkFilterMatch.TabIndex = 36;
        this.chkFilterMatch.Text = Strings.cex;
        this.chkFilterMatch.UseVisualStyleBackColor = true;
        // 
        // btnCancelEdit
        // 
        this.btnCancelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancelEdit.AutoSize = true;
        this.btnCancelEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cez)));
        this.btnCancelEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnCancelEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnCancelEdit.Font = new System.Drawing.Font(Strings.cfb, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancelEdit.ForeColor = System.Drawing.Color.Red;
        this.btnCancelEdit.Location = new System.Drawing.Point(748, 270);
        this.btnCancelEdit.Name = Strings.cfd;
        this.btnCancelEdit.Size = new System.Drawing.Size(108, 34);
        this.btnCancelEdit.TabIndex = 33;
        this.btnCancelEdit.Text = Strings.cff;
        this.btnCancelEdit.UseVisualStyleBackColor = true;
        this.btnCancelEdit.Visible = false;
        this.btnCancelEdit.Click += new System.EventHandler(this.btnCancelEdit_Click);
        // 
        // lblRegex
        // 
        this.lblRegex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblRegex.AutoSize = true;
        this.lblRegex.Font = new System.Drawing.Font(Strings.cfh, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRegex.ForeColor = System.Drawing.Color.Black;
        this.lblRegex.Location = new System.Drawing.Point(808, 26);
        this.lblRegex.Name = Strings.cfj;
        this.lblRegex.Size = new System.Drawing.Size(41, 13);
        this.lblRegex.TabIndex = 35;
        this.lblRegex.Text = Strings.cfl;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.AutoSize = true;
        this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cfn)));
        this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnClose.Font = new System.Drawing.Font(Strings.cfp, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClose.ForeColor = System.Drawing.Color.Blue;
        this.btnClose.Location = new System.Drawing.Point(999, 270);
        this.btnClose.Name = Strings.cfq;
        this.btnClose.Size = new System.Drawing.Size(105, 34);
        this.btnClose.TabIndex = 29;
        this.btnClose.Text = Strings.cfs;
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.CloseControl);
        // 
        // txtRegex
        // 
        this.txtRegex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.txtRegex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtRegex.Location = new System.Drawing.Point(853, 49);
        this.txtRegex.Multiline = true;
        this.txtRegex.Name = Strings.cfu;
        this.txtRegex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtRegex.Size = new System.Drawing.Size(248, 62);
        this.txtRegex.TabIndex = 34;
        this.txtRegex.Leave += new System.EventHandler(this.txtRegex_Leave);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.AutoSize = true;
        this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cfw)));
        this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnOk.Font = new System.Drawing.Font(Strings.cfy, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOk.ForeColor = System.Drawing.Color.Blue;
        this.btnOk.Location = new System.Drawing.Point(864, 270);
        this.btnOk.Name = Strings.cga;
        this.btnOk.Size = new System.Drawing.Size(127, 34);
        this.btnOk.TabIndex = 28;
        this.btnOk.Text = Strings.cgc;
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // pnlConditions
        // 
        this.pnlConditions.BackColor = System.Drawing.Color.Honeydew;
        this.pnlConditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlConditions.Controls.Add(this.lblFormattingHint);
        this.pnlConditions.Controls.Add(this.btnFormatting);
        this.pnlConditions.Controls.Add(this.lblConditions);
        this.pnlConditions.Controls.Add(this.txtConditions);
        this.pnlConditions.Location = new System.Drawing.Point(5, 139);
        this.pnlConditions.Name = Strings.cge;
        this.pnlConditions.Size = new System.Drawing.Size(369, 126);
        this.pnlConditions.TabIndex = 33;
        this.pnlConditions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.pnlConditions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.pnlConditions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // lblFormattingHint
        // 
        this.lblFormattingHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblFormattingHint.AutoSize = true;
        this.lblFormattingHint.Font = new System.Drawing.Font(Strings.cgg, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblFormattingHint.ForeColor = System.Drawing.Color.Blue;
        this.lblFormattingHint.Location = new System.Drawing.Point(20, 101);
        this.lblFormattingHint.Name = Strings.cgi;
        this.lblFormattingHint.Size = new System.Drawing.Size(115, 13);
        this.lblFormattingHint.TabIndex = 23;
        this.lblFormattingHint.Text = Strings.cgk;
        // 
        // btnFormatting
        // 
        this.btnFormatting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnFormatting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cgm)));
        this.btnFormatting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnFormatting.Font = new System.Drawing.Font(Strings.cgo, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnFormatting.ForeColor = System.Drawing.Color.DarkGreen;
        this.btnFormatting.Location = new System.Drawing.Point(205, 99);
        this.btnFormatting.Name = Strings.cgq;
        this.btnFormatting.Size = new System.Drawing.Size(160, 23);
        this.btnFormatting.TabIndex = 35;
        this.btnFormatting.Text = Strings.cgr;
        this.btnFormatting.UseVisualStyleBackColor = true;
        this.btnFormatting.Click += new System.EventHandler(this.btnFormatting_Click);
        // 
        // pnlExpression
        // 
        this.pnlExpression.BackColor = System.Drawing.Color.LemonChiffon;
        this.pnlExpression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlExpression.Controls.Add(this.btnTestExpression);
        this.pnlExpression.Controls.Add(this.txtExpression);
        this.pnlExpression.Controls.Add(this.lblExpression);
        this.pnlExpression.Controls.Add(this.chkRight);
        this.pnlExpression.Location = new System.Drawing.Point(748, 139);
        this.pnlExpression.Name = Strings.cgt;
        this.pnlExpression.Size = new System.Drawing.Size(355, 126);
        this.pnlExpression.TabIndex = 32;
        this.pnlExpression.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.pnlExpression.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.pnlExpression.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // btnTestExpression
        // 
        this.btnTestExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTestExpression.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.cgv)));
        this.btnTestExpression.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnTestExpression.Font = new System.Drawing.Font(Strings.cgx, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTestExpression.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.btnTestExpression.Location = new System.Drawing.Point(260, 97);
        this.btnTestExpression.Name = Strings.cgz;
        this.btnTestExpression.Size = new System.Drawing.Size(87, 23);
        this.btnTestExpression.TabIndex = 31;
        this.btnTestExpression.Text = Strings.chb;
        this.btnTestExpression.UseVisualStyleBackColor = true;
        this.btnTestExpression.Click += new System.EventHandler(this.btnTest_Click);
        // 
        // chkRight
        // 
        this.chkRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkRight.AutoSize = true;
        this.chkRight.ForeColor = System.Drawing.Color.DeepPink;
        this.chkRight.Location = new System.Drawing.Point(4, 102);
        this.chkRight.Name = Strings.chd;
        this.chkRight.Size = new System.Drawing.Size(161, 17);
        this.chkRight.TabIndex = 30;
        this.chkRight.Text = Strings.chf;
        this.chkRight.UseVisualStyleBackColor = true;
        // 
        // pnlNotes
        // 
        this.pnlNotes.BackColor = System.Drawing.Color.SeaShell;
        this.pnlNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlNotes.Controls.Add(this.btnTestNotes);
        this.pnlNotes.Controls.Add(this.lblNotes);
        this.pnlNotes.Controls.Add(this.chkMiddle);
        this.pnlNotes.Controls.Add(this.txtNotes);
        this.pnlNotes.Location = new System.Drawing.Point(379, 139);
        this.pnlNotes.Name = Strings.ᠾᙏ;
        this.pnlNotes.Size = new System.Drawing.Size(363, 126);
        this.pnlNotes.TabIndex = 31;
        this.pnlNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.pnlNotes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.pnlNotes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // btnTestNotes
        // 
        this.btnTestNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnTestNotes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.chi)));
        this.btnTestNotes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.btnTestNotes.Font = new System.Drawing.Font(Strings.chk, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTestNotes.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.btnTestNotes.Location = new System.Drawing.Point(268, 97);
        this.btnTestNotes.Name = Strings.chm;
        this.btnTestNotes.Size = new System.Drawing.Size(87, 23);
        this.btnTestNotes.TabIndex = 32;
        this.btnTestNotes.Text = Strings.chn;
        this.btnTestNotes.UseVisualStyleBackColor = true;
        this.btnTestNotes.Click += new System.EventHandler(this.btnTest_Click);
        // 
        // lblNotes
        // 
        this.lblNotes.AutoSize = true;
        this.lblNotes.Font = new System.Drawing.Font(Strings.chp, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNotes.ForeColor = System.Drawing.Color.Black;
        this.lblNotes.Location = new System.Drawing.Point(3, 5);
        this.lblNotes.Name = Strings.chr;
        this.lblNotes.Size = new System.Drawing.Size(183, 13);
        this.lblNotes.TabIndex = 26;
        this.lblNotes.Text = Strings.cht;
        // 
        // chkMiddle
        // 
        this.chkMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.chkMiddle.AutoSize = true;
        this.chkMiddle.ForeColor = System.Drawing.Color.DeepPink;
        this.chkMiddle.Location = new System.Drawing.Point(4, 102);
        this.chkMiddle.Name = Strings.ᠠᙏ;
        this.chkMiddle.Size = new System.Drawing.Size(161, 17);
        this.chkMiddle.TabIndex = 29;
        this.chkMiddle.Text = Strings.ᠢᙏ;
        this.chkMiddle.UseVisualStyleBackColor = true;
        // 
        // lblName
        // 
        this.lblName.AutoSize = true;
        this.lblName.Font = new System.Drawing.Font(Strings.ᠤᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblName.ForeColor = System.Drawing.Color.Black;
        this.lblName.Location = new System.Drawing.Point(22, 27);
        this.lblName.Name = Strings.ᠦᙏ;
        this.lblName.Size = new System.Drawing.Size(63, 13);
        this.lblName.TabIndex = 7;
        this.lblName.Text = Strings.ᠨᙏ;
        // 
        // pnlTabs
        // 
        this.pnlTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pnlTabs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlTabs.Controls.Add(this.tabResults);
        this.pnlTabs.Location = new System.Drawing.Point(3, 35);
        this.pnlTabs.Name = Strings.ᠪᙏ;
        this.pnlTabs.Size = new System.Drawing.Size(708, 152);
        this.pnlTabs.TabIndex = 25;
        // 
        // cmbAction
        // 
        this.cmbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbAction.DropDownWidth = 500;
        this.cmbAction.Font = new System.Drawing.Font(Strings.ᠬᙏ, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbAction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.cmbAction.FormattingEnabled = true;
        this.cmbAction.ItemHeight = 16;
        this.cmbAction.Location = new System.Drawing.Point(187, 11);
        this.cmbAction.Margin = new System.Windows.Forms.Padding(13);
        this.cmbAction.Name = Strings.ᠮᙏ;
        this.cmbAction.Size = new System.Drawing.Size(307, 24);
        this.cmbAction.TabIndex = 5;
        this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
        // 
        // grpAction
        // 
        this.grpAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.grpAction.Controls.Add(this.chkParameter);
        this.grpAction.Controls.Add(this.lblNodes);
        this.grpAction.Controls.Add(this.cmbNodes);
        this.grpAction.Controls.Add(this.cmbIndex);
        this.grpAction.Controls.Add(this.lblIndex);
        this.grpAction.Controls.Add(this.cmbNumber);
        this.grpAction.Controls.Add(this.lblNumber);
        this.grpAction.Controls.Add(this.chkOption1);
        this.grpAction.Controls.Add(this.chkOption2);
        this.grpAction.Controls.Add(this.chkOption3);
        this.grpAction.Controls.Add(this.chkOption4);
        this.grpAction.Controls.Add(this.chkOption5);
        this.grpAction.Controls.Add(this.chkOption6);
        this.grpAction.Controls.Add(this.chkOption7);
        this.grpAction.Controls.Add(this.chkOption8);
        this.grpAction.Controls.Add(this.cmbAgent);
        this.grpAction.Controls.Add(this.lblAgent);
        this.grpAction.Controls.Add(this.lblFields);
        this.grpAction.Controls.Add(this.cmbFields);
        this.grpAction.Controls.Add(this.lblAction);
        this.grpAction.Controls.Add(this.cmbAction);
        this.grpAction.Font = new System.Drawing.Font(Strings.ᠰᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpAction.ForeColor = System.Drawing.Color.Firebrick;
        this.grpAction.Location = new System.Drawing.Point(3, 190);
        this.grpAction.Name = Strings.ᠲᙏ;
        this.grpAction.Size = new System.Drawing.Size(1106, 156);
        this.grpAction.TabIndex = 27;
        this.grpAction.TabStop = false;
        this.grpAction.Text = Strings.ᡂᙏ;
        // 
        // chkParameter
        // 
        this.chkParameter.AutoSize = true;
        this.chkParameter.ForeColor = System.Drawing.Color.Black;
        this.chkParameter.Location = new System.Drawing.Point(81, 129);
        this.chkParameter.Name = Strings.ᡄᙏ;
        this.chkParameter.Size = new System.Drawing.Size(59, 17);
        this.chkParameter.TabIndex = 42;
        this.chkParameter.Text = Strings.ᡆᙏ;
        this.chkParameter.UseVisualStyleBackColor = true;
        this.chkParameter.CheckedChanged += new System.EventHandler(this.chkParameter_CheckedChanged);
        // 
        // lblNodes
        // 
        this.lblNodes.AutoSize = true;
        this.lblNodes.Font = new System.Drawing.Font(Strings.ᡈᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.lblNodes.Location = new System.Drawing.Point(7, 105);
        this.lblNodes.Name = Strings.ᡊᙏ;
        this.lblNodes.Size = new System.Drawing.Size(449, 13);
        this.lblNodes.TabIndex = 41;
        this.lblNodes.Text = Strings.ᡘᙏ;
        this.lblNodes.Resize += new System.EventHandler(this.lblNodes_Resize);
        // 
        // cmbNodes
        // 
        this.cmbNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbNodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbNodes.DropDownWidth = 500;
        this.cmbNodes.Enabled = false;
        this.cmbNodes.Font = new System.Drawing.Font(Strings.ᡎᙏ, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbNodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        this.cmbNodes.FormattingEnabled = true;
        this.cmbNodes.ItemHeight = 16;
        this.cmbNodes.Location = new System.Drawing.Point(144, 125);
        this.cmbNodes.Margin = new System.Windows.Forms.Padding(13);
        this.cmbNodes.Name = Strings.chu;
        this.cmbNodes.Size = new System.Drawing.Size(433, 24);
        this.cmbNodes.TabIndex = 40;
        this.cmbNodes.SelectedIndexChanged += new System.EventHandler(this.cmbNodes_SelectedIndexChanged);
        // 
        // cmbIndex
        // 
        this.cmbIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbIndex.Font = new System.Drawing.Font(Strings.ᡒᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbIndex.FormattingEnabled = true;
        this.cmbIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            Strings.ᡔᙏ,
            Strings.ᡖᙏ,
            Strings.ᡀᙏ,
            Strings.ᡚᙏ,
            Strings.ᡙᙏ,
            Strings.ᡞᙏ,
            Strings.ᡠᙏ});
        this.cmbIndex.Location = new System.Drawing.Point(743, 123);
        this.cmbIndex.Name = Strings.ᡢᙏ;
        this.cmbIndex.Size = new System.Drawing.Size(79, 21);
        this.cmbIndex.TabIndex = 38;
        this.cmbIndex.SelectedIndexChanged += new System.EventHandler(this.cmbIndex_SelectedIndexChanged);
        // 
        // lblIndex
        // 
        this.lblIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lblIndex.AutoSize = true;
        this.lblIndex.Font = new System.Drawing.Font(Strings.ᡤᙏ, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblIndex.ForeColor = System.Drawing.Color.Black;
        this.lblIndex.Location = new System.Drawing.Point(587, 125);
        this.lblIndex.Name = Strings.ᡦᙏ;
        this.lblIndex.Size = new System.Drawing.Size(155, 13);
        this.lblIndex.TabIndex = 39;
        this.lblIndex.Text = Strings.ᡨᙏ;
        // 
        // pnlTitle
        // 
        this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(Strings.ᡪᙏ)));
        this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.pnlTitle.Controls.Add(this.picTitle);
        this.pnlTitle.Controls.Add(this.btnCloseTitle);
        this.pnlTitle.Controls.Add(this.lblTitle);
        this.pnlTitle.Location = new System.Drawing.Point(1, 0);
        this.pnlTitle.Name = Strings.ᡬᙏ;
        this.pnlTitle.Size = new System.Drawing.Size(1115, 32);
        this.pnlTitle.TabIndex = 34;
        this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // picTitle
        // 
        this.picTitle.BackgroundImage = global::RentaLia.Properties.Resources.xpath;
        this.picTitle.Location = new System.Drawing.Point(4, 6);
        this.picTitle.Name = Strings.ᡮᙏ;
        this.picTitle.Size = new System.Drawing.Size(20, 20);
        this.picTitle.TabIndex = 36;
        this.picTitle.TabStop = false;
        // 
        // btnCloseTitle
        // 
        this.btnCloseTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCloseTitle.BackColor = System.Drawing.Color.Transparent;
        this.btnCloseTitle.FlatAppearance.BorderSize = 0;
        this.btnCloseTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnCloseTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnCloseTitle.Location = new System.Drawing.Point(1086, 5);
        this.btnCloseTitle.Name = Strings.ᡰᙏ;
        this.btnCloseTitle.Size = new System.Drawing.Size(26, 22);
        this.btnCloseTitle.TabIndex = 35;
        this.btnCloseTitle.Text = "X";
        this.btnCloseTitle.UseVisualStyleBackColor = false;
        this.btnCloseTitle.Click += new System.EventHandler(this.btnCloseTitle_Click);
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = System.Drawing.Color.Transparent;
        this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.lblTitle.Font = new System.Drawing.Font(Strings.ᡲᙏ, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = System.Drawing.Color.Black;
        this.lblTitle.Location = new System.Drawing.Point(29, 4);
        this.lblTitle.Name = Strings.ᢂᙏ;
        this.lblTitle.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
        this.lblTitle.Size = new System.Drawing.Size(926, 27);
        this.lblTitle.TabIndex = 34;
        this.lblTitle.Text = Strings.ᢄᙏ;
        this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        // 
        // XpathExtractorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.pnlTitle);
        this.Controls.Add(this.grpLinks);
        this.Controls.Add(this.grpSettings);
        this.Controls.Add(this.pnlTabs);
        this.Controls.Add(this.grpAction);
        this.Name = Strings.chw;
        this.Size = new System.Drawing.Size(1115, 660);
        this.Load += new System.EventHandler(this.Control_Load);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
        this.Resize += new System.EventHandler(this.Control_Resize);
        this.grpLinks.ResumeLayout(false);
        this.grpLinks.PerformLayout();
        this.tabResults.ResumeLayout(false);
        this.tabXpath.ResumeLayout(false);
        this.tabXpath.PerformLayout();
        this.tabResult.ResumeLayout(false);
        this.tabHtml.ResumeLayout(false);
        this.tabText.ResumeLayout(false);
        this.tabLogs.ResumeLayout(false);
        this.grpSettings.ResumeLayout(false);
        this.grpSettings.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picPhone)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picEmail)).EndInit();
        this.pnlConditions.ResumeLayout(false);
        this.pnlConditions.PerformLayout();
        this.pnlExpression.ResumeLayout(false);
        this.pnlExpression.PerformLayout();
        this.pnlNotes.ResumeLayout(false);
        this.pnlNotes.PerformLayout();
        this.pnlTabs.ResumeLayout(false);
        this.grpAction.ResumeLayout(false);
        this.grpAction.PerformLayout();
        this.pnlTitle.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// One formatting condition, parsed from the editor's serialized string by FormatResultText and
    /// tested by IsFormattingApplicable.
    /// </summary>
    public class FormatCondition
    {
        /// <summary>
        /// Text compared against each line.
        /// </summary>
        public string Pattern;
        /// <summary>
        /// 0 counts a match, 1 counts a non-match.
        /// </summary>
        public int Negation;
        /// <summary>
        /// Pass number from 1 to 8 the condition applies to, or 0 for every pass.
        /// </summary>
        public int Formatter;
        /// <summary>
        /// 0 tests the start, 1 the end, 2 any position.
        /// </summary>
        public int MatchKind;
        /// <summary>
        /// 1 compares both sides lowercased, 0 compares them exactly.
        /// </summary>
        public int IgnoreCase;

        public FormatCondition() { }
    }

    /// <summary>
    /// Windows API that reads a value from a section of an INI file into a byte buffer as ANSI text
    /// and returns the number of characters copied.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
    private static extern int GetPrivateProfileString(
    [MarshalAs(UnmanagedType.LPStr)] string lpApplicationName,
    [MarshalAs(UnmanagedType.LPStr)] string lpKeyName,
    [MarshalAs(UnmanagedType.LPStr)] string lpDefault,
    byte[] lpReturnedString,
    int nSize,
    [MarshalAs(UnmanagedType.LPStr)] string lpFileName);


}
