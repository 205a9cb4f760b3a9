/*
 * Saves the form's project settings when the save button is clicked. The handler checks the name
 * and path boxes, asks before replacing an existing data file, and truncates a temp file. It then
 * sends every general option and every kept row of three list views to _parent.WriteSetting,
 * always passing that same temp file. A type number read from each row picks both the row's
 * settings section and a shared pipe-joined name list. Only after all of these writes does the
 * handler call _parent.SaveSettingsFile and then _parent.LoadProject with the stripped name, so
 * the order of steps matters from top to bottom.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Text.RegularExpressions;

public partial class BrowserForm : Form, IContextMenuHandler
{
    /// <summary>
    /// Saves the project. It validates the name and the path, asks before overwriting an existing
    /// data file, and empties the temp file. It then writes the general options and each non-empty
    /// row of the three lists into per-type sections, adds one pipe-joined name list per type that
    /// has rows, saves the file and reloads the project.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        // Error handling is nested in two levels. The inner block catches only IOException while
        // the temp file is prepared. Anything else thrown anywhere in the handler lands in the
        // outer catch, which shows the exception message and ends the click. That covers
        // validation, row parsing, column lookups and the save and load calls.
        try
        {
            // A name made only of whitespace counts as empty. The name is checked before the path,
            // so with both empty only the name message appears and focus goes to the name box.
            if (fileNameTextBox.Text.Trim() == "")
            {
                // MessageBox.Show is modal, so the focus change and the return on the next lines
                // run only after the user has dismissed this warning.
                MessageBox.Show(Strings.ᡬᙄ, Strings.ᡮᙄ);
                // Focus goes back to the name box so the user can type a name at once. Nothing has
                // been created or truncated on disk at this point.
                fileNameTextBox.Focus();
                // Leaving here ends the click with no setting written. A temp file left by an
                // earlier save keeps its old contents, because truncation happens further down.
                return;
            }
            // Reached only with a non-empty name, and returns before any file is touched.
            if (pathBox.Text.Trim() == "")
            {
                // The path is trimmed before the test, so a path made only of spaces is refused
                // just like an empty one. Beyond this emptiness check the text is not validated,
                // and whether the directory exists is never checked here.
                MessageBox.Show(Strings.ᡰᙄ, Strings.ᡲᙄ);
                // Focus moves to the path box so the user can correct it while the name already
                // typed stays in place.
                pathBox.Focus();
                // This return, like the one for the name, lies outside the inner try. No
                // IOException handling runs and the temp file is not truncated.
                return;
            }
            // Every match of this pattern is removed from the trimmed project name. The same
            // stripped name builds the temp path, the data path and the name passed to
            // LoadProject, so all three must keep using this one regex. If every character
            // matches, the stripped name is empty and each path is just its suffix.
            Regex fileNameRegex = new Regex(Strings.ᢂᙄ);
            // The temp file and the data file share the stripped base name but take different
            // suffixes and directories. Settings are written to the temp file, and only the data
            // file's existence drives the overwrite prompt.
            string tempFile = GetTempFilePath(fileNameRegex.Replace(fileNameTextBox.Text.Trim(), "") + Strings.ᢄᙄ);
            // The regex runs again on the same trimmed text, so tempFile, dataFile and the later
            // LoadProject argument all derive from one identical stripped string. For example, a
            // box holding " Shop " is trimmed to "Shop" before the pattern is applied. The suffix
            // is then appended, and the result goes to GetCommonDataFilePath, which chooses the
            // directory.
            string dataFile = GetCommonDataFilePath(fileNameRegex.Replace(fileNameTextBox.Text.Trim(), "") + Strings.vw);
            // This inner try covers only the existence check and the truncation of the temp file.
            // File.Exists reports false rather than throwing when it cannot check a path, so an
            // exception here comes from File.Open or the writer.
            try
            {
                // The overwrite question is asked only when the data file already exists.
                // Answering No returns before the temp file is created and before any setting is
                // written, so declining leaves nothing changed on disk.
                if (File.Exists(dataFile))
                {
                    // With only Yes and No buttons the dialog returns one of those two results,
                    // and only No aborts. Answering Yes lets the handler go on to truncate the
                    // temp file and write every setting.
                    if (MessageBox.Show(Strings.ᢈᙄ, Strings.ᢊᙄ, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // This return sits inside both try blocks but throws nothing. Neither
                        // catch runs, so the user sees no further message after declining.
                        return;
                    }
                }
                // FileMode.Create truncates an existing temp file. The save therefore starts from
                // an empty file and no keys from an earlier save survive. Closing the writer at
                // once releases the handle before the WriteSetting calls that take tempFile. The
                // stream is created with Unicode (UTF-16) encoding, so it begins with that
                // encoding's byte-order mark.
                new StreamWriter(File.Open(tempFile, FileMode.Create), System.Text.Encoding.Unicode).Close();
            }
            catch (IOException ioEx)
            {
                // Only IOException and its subclasses reach this message, and it appends the
                // exception's Source rather than its Message. A failure such as
                // UnauthorizedAccessException is not an IOException. It reaches the outer catch
                // instead, which shows ex.Message.
                MessageBox.Show(Strings.ᢘᙄ + ioEx.Source);
                // Returning here stops before any WriteSetting call, so a temp file that could not
                // be opened gets no partial settings from this click.
                return;
            }
            // The unstripped trimmed project name is stored as a setting, while the file names use
            // the stripped form. The saved name can therefore differ from the file name.
            _parent.WriteSetting(Strings.ᢎᙄ, Strings.ᢾᙄ, fileNameTextBox.Text.Trim(), tempFile);
            // The path is stored trimmed, in the same temp file as the name. It is used only as
            // stored text here and takes no part in building tempFile or dataFile.
            _parent.WriteSetting(Strings.ᢒᙄ, Strings.ᢔᙄ, pathBox.Text.Trim(), tempFile);
            // SelectedItem is dereferenced without a check. With no locale selected, the resulting
            // NullReferenceException goes to the outer catch, and no later setting is written.
            _parent.WriteSetting(Strings.ᢖᙄ, Strings.ᢀᙄ, localeCombo.SelectedItem.ToString().Trim(), tempFile);
            // The mode is written as the string GetSelectedModeValue returns.
            _parent.WriteSetting(Strings.ᢚᙄ, Strings.ᢙᙄ, GetSelectedModeValue(), tempFile);
            // Each checkbox maps to one of two stored strings for its checked and unchecked
            // states. Any reader of the file must accept exactly those two values per key.
            _parent.WriteSetting(Strings.ᢞᙄ, Strings.ᢠᙄ, (cacheCheck.Checked == true ? Strings.ᢤᙄ : Strings.ᢢᙄ), tempFile);
            // Like the cache option, each checkbox entry always writes one of its two strings.
            // Every save that gets past the locale line therefore contains all six option keys,
            // whatever the boxes show.
            _parent.WriteSetting(Strings.ᢦᙄ, Strings.ᢨᙄ, (autoRefreshCheck.Checked == true ? Strings.wa : Strings.ᢪᙄ), tempFile);
            // Checked is a plain bool, so comparing it with true is the same as reading it
            // directly. For a three-state box, the indeterminate state also reads as checked and
            // stores the checked string.
            _parent.WriteSetting(Strings.wc, Strings.ᢰᙄ, (headerCheck.Checked == true ? Strings.ᣂᙄ : Strings.ᢲᙄ), tempFile);
            _parent.WriteSetting(Strings.ᣄᙄ, Strings.ᣆᙄ, (autoScrollCheck.Checked == true ? Strings.ᣊᙄ : Strings.ᣈᙄ), tempFile);
            _parent.WriteSetting(Strings.ᣘᙄ, Strings.ᣎᙄ, (retryCheck.Checked == true ? Strings.ᣒᙄ : Strings.wd), tempFile);
            // This is the last general setting. Everything written after it depends only on the
            // contents of the three list views and on the accumulators declared next.
            _parent.WriteSetting(Strings.ᣔᙄ, Strings.ᣖᙄ, (cookiesCheck.Checked == true ? Strings.ᣚᙄ : Strings.ᣀᙄ), tempFile);

            // These accumulators are shared by all three list loops, so one type's key list mixes
            // names from all three lists. section is overwritten for every row before any write
            // that uses it, so its starting empty value is never written by a row.
            string keysOther = "", keysType1 = "", keysType5 = "", keysType11 = "", keysType8 = "", keysType3 = "", keysType7 = "", keysType12 = "", keysType13 = "", section = "", keysType14 = "", keysType15 = "", keysType16 = "";

            // Rows whose key column is empty after trimming are skipped entirely. Such a row adds
            // no name to any bucket and writes no entries.
            for (int i = 0; i < listViewGridColumns.Items.Count; i++)
            {
                // Columns[key] finds a column by its Name. If no column has that key, the indexer
                // yields null and reading Index throws. A row with fewer SubItems than the
                // column's index throws ArgumentOutOfRangeException. Either way the save ends in
                // the outer catch, so every row needs a subitem for each column named below.
                if (listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣙᙄ].Index].Text.Trim() != "")
                {
                    // GetSelectValueTypeNumber yields a string, and Convert.ToInt32 parses it here
                    // only to choose a bucket. An unknown action gives an empty string, which throws
                    // FormatException; the outer catch reports it, and no later row is written. Any id other than 1, 3, 5, 7, 8, 11, 12, 13, 14, 15
                    // or 16 also falls to the catch-all bucket.
                    ExtractionMode mode = (ExtractionMode)Convert.ToInt32(GetSelectValueTypeNumber(listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣞᙄ].Index].Text.Trim()));
                    // Casting an int to an enum never fails, even for a number the enum does not
                    // define. An unrecognised number is therefore not an error at this point: it
                    // matches none of the comparisons in this chain and drops into the final else.
                    if (mode == ExtractionMode.Parent)
                    {
                        // Builds a pipe-joined name list for this type. The first name is appended
                        // bare and every later one gets a "|" prefix, so three rows named a, b, c
                        // give "a|b|c". The first row's name is read through one column key and
                        // later rows' names through another, so both keys must resolve to the
                        // intended column. The order of names follows the visiting order: first
                        // list, then second, then third, each top to bottom.
                        keysType1 += keysType1 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣢᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣠᙄ].Index].Text.Trim();
                        // section decides which settings section every entry for this row goes to.
                        // It must be set before the writes below.
                        section = Strings.ᣤᙄ;
                    }
                    else if (mode == ExtractionMode.LinkDetailPage)
                    {
                        // The append rule is the same as for the first bucket. While keysType5 is
                        // empty the name is added bare, and after that "|" plus the name is added,
                        // so rows x then y give "x|y".
                        keysType5 += keysType5 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣨᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣦᙄ].Index].Text.Trim();
                        // This type's section comes from its own Strings member, and every setting
                        // for this row below is filed under it.
                        section = Strings.ᣪᙄ;
                    }
                    else if (mode == ExtractionMode.ClickSearchPage)
                    {
                        // Rows of this type from all three lists append here in visiting order.
                        // With one such row in the first list and two in the third, the joined
                        // list holds the first-list name, then the two third-list names in their
                        // top-to-bottom order.
                        keysType11 += keysType11 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣮᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣬᙄ].Index].Text.Trim();
                        section = Strings.ᣰᙄ;
                    }
                    else if (mode == ExtractionMode.ClickDetaiPage)
                    {
                        // The if-else chain tests one condition at a time and stops at the first
                        // match. Each kept row therefore joins exactly one bucket and sets section
                        // exactly once.
                        keysType8 += keysType8 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤂᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᣲᙄ].Index].Text.Trim();
                        section = Strings.ᤄᙄ;
                    }
                    else if (mode == ExtractionMode.PageNumber)
                    {
                        // keysType3 is filled only by the first two loops, so its summary entry
                        // lists names from those two lists alone.
                        keysType3 += keysType3 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤈᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤆᙄ].Index].Text.Trim();
                        section = Strings.ᤊᙄ;
                    }
                    else if (mode == ExtractionMode.NextPage)
                    {
                        // Names are trimmed before they are joined, but a "|" inside a name is
                        // kept. Such a name cannot be told apart from two separate names in the
                        // joined string.
                        keysType7 += keysType7 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤎᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤘᙄ].Index].Text.Trim();
                        section = Strings.wf;
                    }
                    else if (mode == ExtractionMode.DeleteSearchPage)
                    {
                        // A duplicate name is appended again rather than skipped. Two rows of this
                        // type both named a give "a|a".
                        keysType12 += keysType12 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤔᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤒᙄ].Index].Text.Trim();
                        section = Strings.ᤖᙄ;
                    }
                    else if (mode == ExtractionMode.DeleteDetailPage)
                    {
                        keysType13 += keysType13 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤚᙄ].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤀᙄ].Index].Text.Trim();
                        section = Strings.ᤙᙄ;
                    }
                    else if (mode == ExtractionMode.ScrollSearchPage)
                    {
                        // The empty test decides whether "|" goes in front of the name. If the
                        // first name read is itself empty, the bucket stays empty and the next
                        // name is again added bare, with no leading separator.
                        keysType14 += keysType14 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wj].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᤞᙄ].Index].Text.Trim();
                        section = Strings.wl;
                    }
                    else if (mode == ExtractionMode.ScrollDetailPage)
                    {
                        keysType15 += keysType15 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wp].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wn].Index].Text.Trim();
                        section = Strings.wr;
                    }
                    else if (mode == ExtractionMode.ClickBack)
                    {
                        // This is the last named comparison. Any value that matched none of the
                        // tests above goes on to the else branch.
                        keysType16 += keysType16 == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wv].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wt].Index].Text.Trim();
                        section = Strings.wx;
                    }
                    else
                    {
                        // The catch-all bucket collects every type id not matched above.
                        keysOther += keysOther == "" ? listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xb].Index].Text.Trim() : "|" + listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.wz].Index].Text.Trim();
                        // All unmatched types share this one section, so rows with different
                        // unrecognised type numbers sit side by side in it. Only each row's stored
                        // type entry, written a few lines below, tells them apart.
                        section = Strings.xd;
                    }

                    // The value comes from SubItems[1] by position rather than through a column
                    // key. Reordering the list view's columns changes what is stored under the
                    // field's bare name without any error.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xf].Index].Text.Trim(), listViewGridColumns.Items[i].SubItems[1].Text.Trim(), tempFile);

                    // The two linked entries are written only when this column is non-empty. The
                    // second value is passed through FindSubItemText rather than stored as shown
                    // in the cell.
                    if (listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xh].Index].Text.Trim() != "")
                    {
                        // Both linked entries take their key from a name cell plus a fixed suffix.
                        // This first one stores the other cell's trimmed text as shown.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xj].Index].Text.Trim() + Strings.xl, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥘᙄ].Index].Text.Trim(), tempFile);
                        // FindSubItemText receives the trimmed cell text, and whatever it returns
                        // is passed straight to WriteSetting as the stored value, with no further
                        // trimming or check.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xo].Index].Text.Trim() + Strings.xp, FindSubItemText(listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥒᙄ].Index].Text.Trim()), tempFile);
                    }

                    // Each entry's key is the field name plus a fixed suffix, all in the row's
                    // section. Two rows with the same name in the same section overwrite each
                    // other's keys.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥔᙄ].Index].Text.Trim() + Strings.ᥖᙄ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xq].Index].Text.Trim(), tempFile);
                    // Every entry below has the same shape. The key is a name cell plus a fixed
                    // suffix, the value is another trimmed cell of the same row, and the entry is
                    // filed under the section chosen for the row.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥚᙄ].Index].Text.Trim() + Strings.ᥙᙄ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥞᙄ].Index].Text.Trim(), tempFile);
                    // Each call looks its columns up by key again. Every key named here must exist
                    // among this list's columns, or the save stops in the outer catch partway
                    // through the row.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥠᙄ].Index].Text.Trim() + Strings.ᥢᙄ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥤᙄ].Index].Text.Trim(), tempFile);
                    // Stores the type as the string GetSelectValueTypeNumber returns, not the parsed
                    // int from the branch above.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥦᙄ].Index].Text.Trim() + Strings.ᥨᙄ, GetSelectValueTypeNumber(listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥪᙄ].Index].Text.Trim()), tempFile);
                    // These entries copy the cell text after trimming only, so spaces typed at
                    // either end of a cell never reach the file while inner spaces are kept.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥬᙄ].Index].Text.Trim() + Strings.xs, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥰᙄ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᥲᙄ].Index].Text.Trim() + Strings.ᙂᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙄᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙆᙅ].Index].Text.Trim() + Strings.ᙈᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙊᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙘᙅ].Index].Text.Trim() + Strings.ᙎᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙾᙅ].Index].Text.Trim(), tempFile);
                    // An empty cell is still written, which gives an entry with an empty value
                    // rather than no entry at all. Only the token-gated group and the linked pair
                    // ever leave keys out entirely.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙒᙅ].Index].Text.Trim() + Strings.ᙔᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙖᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙀᙅ].Index].Text.Trim() + Strings.ᙚᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙙᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙞᙅ].Index].Text.Trim() + Strings.ᙠᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙢᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙤᙅ].Index].Text.Trim() + Strings.ᙦᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙨᙅ].Index].Text.Trim(), tempFile);
                    // No value in this run is checked, parsed or converted before it is written.
                    // Apart from trimming, what the cell shows is what is stored.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙪᙅ].Index].Text.Trim() + Strings.ᙬᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xu].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᙰᙅ].Index].Text.Trim() + Strings.ᙲᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝂᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝄᙅ].Index].Text.Trim() + Strings.ᝆᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝈᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝊᙅ].Index].Text.Trim() + Strings.xw, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝎᙅ].Index].Text.Trim(), tempFile);
                    // This is the last entry written for every kept row of the first list. The
                    // token-gated block follows.
                    _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.xx].Index].Text.Trim() + Strings.xz, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yb].Index].Text.Trim(), tempFile);

                    // The long block below runs only when the trimmed text of this column contains
                    // the token. For other rows these keys are simply not written, so readers must
                    // tolerate their absence.
                    if (listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yd].Index].Text.Trim().Contains(Strings.ᝀᙅ))
                    {
                        // The gate uses string.Contains, which is ordinal and case-sensitive. A
                        // cell holding the token in another letter case does not open this block,
                        // while any cell holding it as a substring does.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yg].Index].Text.Trim() + Strings.yi, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yk].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝠᙅ].Index].Text.Trim() + Strings.ᝢᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝤᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝦᙅ].Index].Text.Trim() + Strings.ᝨᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝪᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝬᙅ].Index].Text.Trim() + Strings.ᝮᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᝰᙅ].Index].Text.Trim(), tempFile);
                        // Inside the block every write follows the same name-plus-suffix pattern
                        // and uses the same section variable chosen for the row.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yo].Index].Text.Trim() + Strings.គᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ងᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឆᙅ].Index].Text.Trim() + Strings.ឈᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ដᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.មᙅ].Index].Text.Trim() + Strings.ណᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yp].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ធᙅ].Index].Text.Trim() + Strings.បᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ពᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.កᙅ].Index].Text.Trim() + Strings.រᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.យᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឞᙅ].Index].Text.Trim() + Strings.ហᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.អᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឤᙅ].Index].Text.Trim() + Strings.ឦᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឨᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឪᙅ].Index].Text.Trim() + Strings.ឬᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឮᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ឰᙅ].Index].Text.Trim() + Strings.ឲᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ys].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yu].Index].Text.Trim() + Strings.yw, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.yy].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.za].Index].Text.Trim() + Strings.zc, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ze].Index].Text.Trim(), tempFile);
                        // The gated writes run one after another. If a column key here cannot be
                        // found, the row's earlier writes have already been made, and the rest of
                        // the row and all later rows are not written.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zg].Index].Text.Trim() + Strings.zi, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zk].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zl].Index].Text.Trim() + Strings.zn, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zp].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zr].Index].Text.Trim() + Strings.zt, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zv].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.zx].Index].Text.Trim() + Strings.zz, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aab].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aad].Index].Text.Trim() + Strings.aaf, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aah].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aaj].Index].Text.Trim() + Strings.aal, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aam].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aao].Index].Text.Trim() + Strings.aaq, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aas].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aau].Index].Text.Trim() + Strings.aaw, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aay].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.aba].Index].Text.Trim() + Strings.ᠾᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.abd].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.abf].Index].Text.Trim() + Strings.abh, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.abi].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.abk].Index].Text.Trim() + Strings.abm, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.abo].Index].Text.Trim(), tempFile);
                        // This is the last gated write. Nothing else is written for this row, and
                        // the loop moves on to the next item.
                        _parent.WriteSetting(section, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᠠᙅ].Index].Text.Trim() + Strings.ᠢᙅ, listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.ᠤᙅ].Index].Text.Trim(), tempFile);

                    }

                }
            }

            // The second list follows the same grouping and key scheme as the first and appends to
            // the same accumulators and sections. The set of per-row keys is close to, but not
            // identical with, the first list's.
            for (int j = 0; j < listViewNonExtractionItems.Items.Count; j++)
            {
                // Empty-key rows are skipped here too, before any type lookup.
                if (listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠦᙅ].Index].Text.Trim() != "")
                {
                    // The same parsing rules apply here: an unknown action throws to the outer
                    // catch.
                    ExtractionMode mode = (ExtractionMode)Convert.ToInt32(GetSelectValueTypeNumber(listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠨᙅ].Index].Text.Trim()));

                    // This chain sorts the row in the same branch order as the first list's chain,
                    // so a given type number lands in the same bucket here.
                    if (mode == ExtractionMode.Parent)
                    {
                        // The accumulators were not reset between loops, so names from this list
                        // append after everything the first list added. If the first list left
                        // keysType1 as "a" and this row's name is "b", it becomes "a|b".
                        keysType1 += keysType1 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠬᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠪᙅ].Index].Text.Trim();
                        // This loop's sections come from its own Strings members, separate from
                        // those the first loop used for the same type. Rows of one type from both
                        // lists share a section only if those members hold the same text.
                        section = Strings.ᠮᙅ;
                    }
                    else if (mode == ExtractionMode.LinkDetailPage)
                    {
                        // Both name reads use this list's column keys, so the name stored in
                        // keysType5 comes from this list view even though the bucket is shared.
                        keysType5 += keysType5 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠲᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᠰᙅ].Index].Text.Trim();
                        section = Strings.ᡂᙅ;
                    }
                    else if (mode == ExtractionMode.ClickSearchPage)
                    {
                        // Click-search rows from this list extend the same keysType11 string that
                        // the first loop began.
                        keysType11 += keysType11 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡆᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡄᙅ].Index].Text.Trim();
                        section = Strings.ᡈᙅ;
                    }
                    else if (mode == ExtractionMode.ClickDetaiPage)
                    {
                        keysType8 += keysType8 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡘᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡊᙅ].Index].Text.Trim();
                        section = Strings.ᡎᙅ;
                    }
                    else if (mode == ExtractionMode.PageNumber)
                    {
                        // keysType3 gets its second and last source here, because the third loop
                        // has no branch that feeds it.
                        keysType3 += keysType3 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡒᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.abp].Index].Text.Trim();
                        section = Strings.ᡔᙅ;
                    }
                    else if (mode == ExtractionMode.NextPage)
                    {
                        // As in the first loop, the first name added to an empty bucket carries no
                        // separator, and every later one is preceded by "|".
                        keysType7 += keysType7 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡀᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡖᙅ].Index].Text.Trim();
                        section = Strings.ᡚᙅ;
                    }
                    else if (mode == ExtractionMode.DeleteSearchPage)
                    {
                        keysType12 += keysType12 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡞᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡙᙅ].Index].Text.Trim();
                        section = Strings.ᡠᙅ;
                    }
                    else if (mode == ExtractionMode.DeleteDetailPage)
                    {
                        // Like every branch of this chain, this one changes only its own bucket
                        // and section. The other accumulators keep their values for later rows and
                        // the summary step.
                        keysType13 += keysType13 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡤᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡢᙅ].Index].Text.Trim();
                        section = Strings.ᡦᙅ;
                    }
                    else if (mode == ExtractionMode.ScrollSearchPage)
                    {
                        keysType14 += keysType14 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡪᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡨᙅ].Index].Text.Trim();
                        section = Strings.ᡬᙅ;
                    }
                    else if (mode == ExtractionMode.ScrollDetailPage)
                    {
                        // Scroll-detail rows here join keysType15 after any that the first list
                        // added.
                        keysType15 += keysType15 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡰᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᡮᙅ].Index].Text.Trim();
                        section = Strings.ᡲᙅ;
                    }
                    else if (mode == ExtractionMode.ClickBack)
                    {
                        keysType16 += keysType16 == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢄᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢂᙅ].Index].Text.Trim();
                        section = Strings.abr;
                    }
                    else
                    {
                        // Unmatched rows of this list join the same catch-all list that the first
                        // loop started.
                        keysOther += keysOther == "" ? listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢊᙅ].Index].Text.Trim() : "|" + listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢈᙅ].Index].Text.Trim();
                        // The catch-all section set here is what the check near the end of this
                        // loop body compares against, together with every other section value.
                        section = Strings.ᢘᙅ;
                    }

                    // Like the first list, the bare-name value is read from SubItems[1] by
                    // position.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢎᙅ].Index].Text.Trim(), listViewNonExtractionItems.Items[j].SubItems[1].Text.Trim(), tempFile);

                    // The linked pair is written under the same rule as in the first list, only
                    // when this cell trims to a non-empty value.
                    if (listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢾᙅ].Index].Text.Trim() != "")
                    {
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢒᙅ].Index].Text.Trim() + Strings.ᢔᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢖᙅ].Index].Text.Trim(), tempFile);
                        // The second linked value again passes through FindSubItemText before it
                        // is stored.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢀᙅ].Index].Text.Trim() + Strings.ᢚᙅ, FindSubItemText(listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢙᙅ].Index].Text.Trim()), tempFile);
                    }

                    // Every kept row of this list gets the following entries whatever its type,
                    // filed under the section the chain picked.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢞᙅ].Index].Text.Trim() + Strings.ᢠᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢢᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢤᙅ].Index].Text.Trim() + Strings.ᢦᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢨᙅ].Index].Text.Trim(), tempFile);
                    // The type is stored as the string from GetSelectValueTypeNumber, as in the other
                    // lists.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢪᙅ].Index].Text.Trim() + Strings.abv, GetSelectValueTypeNumber(listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.abx].Index].Text.Trim()), tempFile);
                    // Each value is a fresh cell lookup on row j, so nothing read earlier in the
                    // row is reused or cached between calls.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᢰᙅ].Index].Text.Trim() + Strings.ᢲᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣂᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣄᙅ].Index].Text.Trim() + Strings.ᣆᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣈᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣊᙅ].Index].Text.Trim() + Strings.ᣘᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣎᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aby].Index].Text.Trim() + Strings.ᣒᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣔᙅ].Index].Text.Trim(), tempFile);
                    // Empty cells in this run still produce entries with empty values, just as in
                    // the first list.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣖᙅ].Index].Text.Trim() + Strings.ᣀᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣚᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣙᙅ].Index].Text.Trim() + Strings.ᣞᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣠᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣢᙅ].Index].Text.Trim() + Strings.ᣤᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣦᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣨᙅ].Index].Text.Trim() + Strings.ᣪᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣬᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣮᙅ].Index].Text.Trim() + Strings.ᣰᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᣲᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤂᙅ].Index].Text.Trim() + Strings.ᤄᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤆᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤈᙅ].Index].Text.Trim() + Strings.ᤊᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤘᙅ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤎᙅ].Index].Text.Trim() + Strings.aca, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤒᙅ].Index].Text.Trim(), tempFile);
                    // This is the last unconditional entry for this list. Only the gated block and
                    // the section test remain.
                    _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤔᙅ].Index].Text.Trim() + Strings.ᤖᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤀᙅ].Index].Text.Trim(), tempFile);


                    // The gated block is taken only when the trimmed cell contains the token, and
                    // it writes this list's own set of keys.
                    if (listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤚᙅ].Index].Text.Trim().Contains(Strings.ᤙᙅ))
                    {
                        // The gate again uses a case-sensitive substring test on the trimmed cell.
                        // A cell that holds the token anywhere inside longer text still passes.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᤞᙅ].Index].Text.Trim() + Strings.ace, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.acg].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aci].Index].Text.Trim() + Strings.ack, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.acm].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aco].Index].Text.Trim() + Strings.acq, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.acs].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.acu].Index].Text.Trim() + Strings.acw, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.acy].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ada].Index].Text.Trim() + Strings.adc, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adf].Index].Text.Trim(), tempFile);
                        // Within the gated block the key and value columns are read separately, so
                        // a name column and a value column must both resolve for each write.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adh].Index].Text.Trim() + Strings.ᥘᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adk].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adl].Index].Text.Trim() + Strings.ᥒᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥔᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥖᙅ].Index].Text.Trim() + Strings.adm, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥚᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥙᙅ].Index].Text.Trim() + Strings.ᥞᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥠᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥢᙅ].Index].Text.Trim() + Strings.ᥤᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥦᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥨᙅ].Index].Text.Trim() + Strings.ᥪᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥬᙅ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ado].Index].Text.Trim() + Strings.ᥰᙅ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᥲᙅ].Index].Text.Trim(), tempFile);

                        // The blank lines split the gated writes into groups, but every group runs
                        // under the one token test above.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙂᙆ].Index].Text.Trim() + Strings.ᙄᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙆᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙈᙆ].Index].Text.Trim() + Strings.ᙊᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙘᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙎᙆ].Index].Text.Trim() + Strings.ᙾᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙒᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙔᙆ].Index].Text.Trim() + Strings.ᙖᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙀᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙚᙆ].Index].Text.Trim() + Strings.ᙙᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙞᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙠᙆ].Index].Text.Trim() + Strings.ᙢᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙤᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙦᙆ].Index].Text.Trim() + Strings.ᙨᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙪᙆ].Index].Text.Trim(), tempFile);

                        // These writes also use the row's section, so a gated row's extra keys sit
                        // in the same section as its unconditional ones.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙬᙆ].Index].Text.Trim() + Strings.adq, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙰᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᙲᙆ].Index].Text.Trim() + Strings.ᝂᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝄᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝆᙆ].Index].Text.Trim() + Strings.ᝈᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝊᙆ].Index].Text.Trim(), tempFile);

                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ads].Index].Text.Trim() + Strings.ᝎᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adt].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adv].Index].Text.Trim() + Strings.adx, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.adz].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝀᙆ].Index].Text.Trim() + Strings.aec, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aee].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aeg].Index].Text.Trim() + Strings.ᝠᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝢᙆ].Index].Text.Trim(), tempFile);
                        // This is the last gated write for the second list.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝤᙆ].Index].Text.Trim() + Strings.ᝦᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝨᙆ].Index].Text.Trim(), tempFile);

                    }

                    // This extra entry exists only in the second list's loop, and only for rows
                    // whose section equals one of these two values. Rows of the same type in the
                    // first or third list never get this key.
                    if (section == Strings.ᝪᙆ || section == Strings.ᝬᙆ)
                    {
                        // The condition reads the section chosen for this very row, so only the
                        // section text matters, not which branch set it. Any branch whose Strings
                        // member holds one of these two values qualifies.
                        _parent.WriteSetting(section, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.ᝮᙆ].Index].Text.Trim() + Strings.ᝰᙆ, listViewNonExtractionItems.Items[j].SubItems[listViewNonExtractionItems.Columns[Strings.aek].Index].Text.Trim(), tempFile);
                    }
                }
            }

            // This loop has no branch for type 3. A type-3 row in this list is grouped and
            // sectioned with the catch-all bucket, unlike in the other two lists.
            for (int k = 0; k < listViewNextPageItems.Items.Count; k++)
            {
                // Rows with an empty key column are skipped before the type lookup.
                if (listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.គᙆ].Index].Text.Trim() != "")
                {
                    // Type parsing here mirrors the other two lists and fails the same way when an
                    // action is not recognised.
                    ExtractionMode mode = (ExtractionMode)Convert.ToInt32(GetSelectValueTypeNumber(listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ងᙆ].Index].Text.Trim()));
                    // Rows of this type from the third list append to the same keysType1 that the
                    // first two loops fed.
                    if (mode == ExtractionMode.Parent)
                    {
                        keysType1 += keysType1 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឈᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឆᙆ].Index].Text.Trim();
                        section = Strings.ដᙆ;
                    }
                    else if (mode == ExtractionMode.LinkDetailPage)
                    {
                        // The section for this type is taken from yet another Strings member. Its
                        // value alone decides where the third list's link-detail rows are filed.
                        keysType5 += keysType5 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ណᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.មᙆ].Index].Text.Trim();
                        section = Strings.ael;
                    }
                    else if (mode == ExtractionMode.ClickSearchPage)
                    {
                        keysType11 += keysType11 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.បᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ធᙆ].Index].Text.Trim();
                        section = Strings.ពᙆ;
                    }
                    else if (mode == ExtractionMode.ClickDetaiPage)
                    {
                        keysType8 += keysType8 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.រᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.កᙆ].Index].Text.Trim();
                        section = Strings.យᙆ;
                    }
                    else if (mode == ExtractionMode.NextPage)
                    {
                        // Next-page rows from this list are appended to keysType7 after all names
                        // from the first two lists.
                        keysType7 += keysType7 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ហᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឞᙆ].Index].Text.Trim();
                        section = Strings.អᙆ;
                    }
                    else if (mode == ExtractionMode.DeleteSearchPage)
                    {
                        keysType12 += keysType12 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឦᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឤᙆ].Index].Text.Trim();
                        section = Strings.ឨᙆ;
                    }
                    else if (mode == ExtractionMode.DeleteDetailPage)
                    {
                        keysType13 += keysType13 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឬᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឪᙆ].Index].Text.Trim();
                        section = Strings.ឮᙆ;
                    }
                    else if (mode == ExtractionMode.ScrollSearchPage)
                    {
                        // Scroll-search rows here extend keysType14 in the same top-to-bottom
                        // order as the list.
                        keysType14 += keysType14 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឲᙆ].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ឰᙆ].Index].Text.Trim();
                        section = Strings.aeo;
                    }
                    else if (mode == ExtractionMode.ScrollDetailPage)
                    {
                        keysType15 += keysType15 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aes].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aeq].Index].Text.Trim();
                        section = Strings.aeu;
                    }
                    else if (mode == ExtractionMode.ClickBack)
                    {
                        // This is the last named branch for this list. Every other type number,
                        // including ones the other lists handle by name, continues to the else.
                        keysType16 += keysType16 == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aey].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aew].Index].Text.Trim();
                        section = Strings.afa;
                    }
                    else
                    {
                        keysOther += keysOther == "" ? listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afe].Index].Text.Trim() : "|" + listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afc].Index].Text.Trim();
                        // Rows sent to this catch-all section still store their own type string a
                        // few lines below, so they remain distinguishable inside the section.
                        section = Strings.afg;
                    }

                    // The bare-name value again comes from SubItems[1] by position.
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afh].Index].Text.Trim(), listViewNextPageItems.Items[k].SubItems[1].Text.Trim(), tempFile);

                    // The linked pair depends on this cell being non-empty, exactly as in the
                    // other two lists.
                    if (listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afj].Index].Text.Trim() != "")
                    {
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afl].Index].Text.Trim() + Strings.afn, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afp].Index].Text.Trim(), tempFile);
                        // FindSubItemText converts the second linked value here as well, so all
                        // three lists store that entry in the same converted form.
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afr].Index].Text.Trim() + Strings.aft, FindSubItemText(listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afv].Index].Text.Trim()), tempFile);
                    }

                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.afx].Index].Text.Trim() + Strings.afz, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agb].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agd].Index].Text.Trim() + Strings.agf, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agh].Index].Text.Trim(), tempFile);
                    // The stored type is the string form. A row grouped as catch-all therefore
                    // still records the type number it parsed to, not a catch-all marker.
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agi].Index].Text.Trim() + Strings.agk, GetSelectValueTypeNumber(listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agm].Index].Text.Trim()), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ago].Index].Text.Trim() + Strings.agq, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ags].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agu].Index].Text.Trim() + Strings.agw, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠾᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.agz].Index].Text.Trim() + Strings.ahb, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahd].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahe].Index].Text.Trim() + Strings.ahg, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahi].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahk].Index].Text.Trim() + Strings.ᠠᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠢᙆ].Index].Text.Trim(), tempFile);
                    // These unconditional entries follow the same name-plus-suffix pattern. An
                    // empty cell still yields an entry with an empty value.
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠤᙆ].Index].Text.Trim() + Strings.ᠦᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠨᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠪᙆ].Index].Text.Trim() + Strings.ᠬᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠮᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᠰᙆ].Index].Text.Trim() + Strings.ᠲᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡂᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡄᙆ].Index].Text.Trim() + Strings.ᡆᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡈᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡊᙆ].Index].Text.Trim() + Strings.ᡘᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡎᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahl].Index].Text.Trim() + Strings.ᡒᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡔᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡖᙆ].Index].Text.Trim() + Strings.ᡀᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡚᙆ].Index].Text.Trim(), tempFile);
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡙᙆ].Index].Text.Trim() + Strings.ᡞᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡠᙆ].Index].Text.Trim(), tempFile);
                    // This is the last unconditional entry for the third list. What follows is
                    // written only for rows that pass the token test.
                    _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡢᙆ].Index].Text.Trim() + Strings.ᡤᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡦᙆ].Index].Text.Trim(), tempFile);

                    // Only rows whose cell contains the token get the extended key set below.
                    if (listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡨᙆ].Index].Text.Trim().Contains(Strings.ᡪᙆ))
                    {
                        // The token test is again ordinal and case-sensitive, and it runs against
                        // this list's own column.
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡬᙆ].Index].Text.Trim() + Strings.ᡮᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡰᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᡲᙆ].Index].Text.Trim() + Strings.ᢂᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢄᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahn].Index].Text.Trim() + Strings.ᢈᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢊᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢘᙆ].Index].Text.Trim() + Strings.ᢎᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢾᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢒᙆ].Index].Text.Trim() + Strings.ᢔᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢖᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢀᙆ].Index].Text.Trim() + Strings.ᢚᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢙᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢞᙆ].Index].Text.Trim() + Strings.ᢠᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢢᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢤᙆ].Index].Text.Trim() + Strings.ᢦᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢨᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢪᙆ].Index].Text.Trim() + Strings.ahr, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aht].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᢰᙆ].Index].Text.Trim() + Strings.ᢲᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣂᙆ].Index].Text.Trim(), tempFile);
                        // Each gated write stands alone. A failing lookup here stops the row and
                        // the loop at that point.
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣄᙆ].Index].Text.Trim() + Strings.ᣆᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣈᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣊᙆ].Index].Text.Trim() + Strings.ᣘᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣎᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ahu].Index].Text.Trim() + Strings.ᣒᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣔᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣖᙆ].Index].Text.Trim() + Strings.ᣀᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣚᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣙᙆ].Index].Text.Trim() + Strings.ᣞᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣠᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣢᙆ].Index].Text.Trim() + Strings.ᣤᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣦᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣨᙆ].Index].Text.Trim() + Strings.ᣪᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣬᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣮᙆ].Index].Text.Trim() + Strings.ᣰᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᣲᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤂᙆ].Index].Text.Trim() + Strings.ᤄᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤆᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤈᙆ].Index].Text.Trim() + Strings.ᤊᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤘᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤎᙆ].Index].Text.Trim() + Strings.ahw, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤒᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤔᙆ].Index].Text.Trim() + Strings.ᤖᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤀᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤚᙆ].Index].Text.Trim() + Strings.ᤙᙆ, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ᤞᙆ].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aia].Index].Text.Trim() + Strings.aic, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aie].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aig].Index].Text.Trim() + Strings.aii, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aik].Index].Text.Trim(), tempFile);
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aim].Index].Text.Trim() + Strings.aio, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aiq].Index].Text.Trim(), tempFile);
                        // This is the last per-row write in the handler. After it, only the
                        // summary lists and the file save remain.
                        _parent.WriteSetting(section, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.ais].Index].Text.Trim() + Strings.aiu, listViewNextPageItems.Items[k].SubItems[listViewNextPageItems.Columns[Strings.aiw].Index].Text.Trim(), tempFile);
                    }
                }
            }

            // Each summary key is written only when its bucket gathered at least one name. A type
            // with no rows leaves no summary key at all, rather than an empty one. Because the
            // temp file was truncated, a readback sees the key as absent.
            if (keysType1 != "")
            {
                // The summary lists are written only after all three row loops have finished. Each
                // one therefore holds names from every list and is stored once with its full
                // content.
                _parent.WriteSetting(Strings.aiy, Strings.aja, keysType1, tempFile);
            }
            // Each summary check is independent. An empty bucket skips only its own write, and the
            // next check still runs.
            if (keysOther != "")
            {
                // The catch-all list is written even though it mixes every unmatched type id.
                _parent.WriteSetting(Strings.ajc, Strings.ᥘᙆ, keysOther, tempFile);
            }
            if (keysType5 != "")
            {
                _parent.WriteSetting(Strings.ajf, Strings.ajg, keysType5, tempFile);
            }
            if (keysType11 != "")
            {
                // The sections and keys for these summary entries come from separate Strings
                // members from the per-row sections chosen inside the loops.
                _parent.WriteSetting(Strings.ᥒᙆ, Strings.ᥔᙆ, keysType11, tempFile);
            }
            if (keysType8 != "")
            {
                _parent.WriteSetting(Strings.ᥖᙆ, Strings.ajh, keysType8, tempFile);
            }
            if (keysType3 != "")
            {
                // keysType3 written here can hold names from the first two lists only.
                _parent.WriteSetting(Strings.ᥚᙆ, Strings.ᥙᙆ, keysType3, tempFile);
            }
            if (keysType7 != "")
            {
                _parent.WriteSetting(Strings.ᥞᙆ, Strings.ᥠᙆ, keysType7, tempFile);
            }
            if (keysType12 != "")
            {
                // As with every summary entry, the joined list is stored exactly as it was built,
                // with no trailing separator.
                _parent.WriteSetting(Strings.ᥢᙆ, Strings.ᥤᙆ, keysType12, tempFile);
            }
            if (keysType13 != "")
            {
                _parent.WriteSetting(Strings.ᥦᙆ, Strings.ᥨᙆ, keysType13, tempFile);
            }
            if (keysType14 != "")
            {
                _parent.WriteSetting(Strings.ᥪᙆ, Strings.ᥬᙆ, keysType14, tempFile);
            }
            if (keysType15 != "")
            {
                _parent.WriteSetting(Strings.ajj, Strings.ᥰᙆ, keysType15, tempFile);
            }
            if (keysType16 != "")
            {
                // This is the last summary write. If no list had a kept row, none of these checks
                // fire, and the temp file holds only the general options written before the loops.
                _parent.WriteSetting(Strings.ᥲᙆ, Strings.ᙂᙇ, keysType16, tempFile);
            }
            // The file is saved only after every row and summary entry has been written. An
            // exception anywhere above skips both the save and the reload.
            _parent.SaveSettingsFile(tempFile);
            // Reloads from the stripped name plus its suffix, so the project shown afterward is
            // the one just written under that name, not the text as typed.
            _parent.LoadProject(fileNameRegex.Replace(fileNameTextBox.Text.Trim(), "") + Strings.ᙄᙇ, false);
            // The confirmation is shown only after saving and reloading both finished without an
            // exception.
            MessageBox.Show(Strings.ᙆᙇ, Strings.ᙈᙇ, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            // Any exception not caught earlier ends the save here with its message shown. Writes
            // already made stay in the temp file, and SaveSettingsFile and LoadProject are not
            // reached.
            MessageBox.Show(Strings.ᙊᙇ + ex.Message);
        }
    }

}
