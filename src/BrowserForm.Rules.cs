using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CefSharp;

public partial class BrowserForm : Form, IContextMenuHandler
{
    #region Grid Item Utility Functions
    /// <summary>
    /// Moves the selected rows of a list one position up or down, using the remove-and-reinsert
    /// approach described inside. Any exception is swallowed, so a failed move leaves the list as
    /// it was at the point of failure and gives no message.
    /// </summary>
    private void MoveUpDownFromGrid(ListView grid, int direction)
    {
        try
        {
            // The step is the direction: 1 moves down and -1 moves up.
            if (grid.SelectedItems.Count <= 0
            || !((direction == 1 && grid.SelectedItems[0].Index < (grid.Items.Count - 1))
            || (direction == -1 && grid.SelectedItems[0].Index > 0)))
                return;
            else
            {
                // Moves each selected row one step in the given direction by removing it and
                // reinserting it, the last row first when moving down, so that adjacent rows keep
                // their order. The guard above returns when nothing is selected or the first
                // selected row is already at the edge it would move past, so with a single
                // selection the wrap-around branches below are never reached.
                var selected = grid.SelectedItems.Cast<ListViewItem>().ToList();
                if (direction == 1) selected.Reverse();
                foreach (ListViewItem lvi in selected)
                {
                    // The target index is worked out before the row is removed. For example, a row
                    // at index 2 moving down gets 3, and a row at index 0 moving up gets -1, which
                    // the wrap-around branches then adjust.
                    int lvIndex = lvi.Index + direction;

                    // A target past the last row wraps to the top, index 0.
                    if (lvIndex >= grid.Items.Count)
                    {
                        lvIndex = 0;
                    }
                    else if (lvIndex < 0)
                    {
                        // A target below zero wraps to Count + direction. For example, with 5 rows
                        // and direction -1 this gives 4. After the removal only 4 rows remain, so
                        // inserting at 4 appends the row at the end.
                        lvIndex = grid.Items.Count + direction;
                    }

                    // Removing first and then inserting at the precomputed index shifts the row by
                    // exactly one place. For example, in A,B,C moving B down gives target 2.
                    // Removing B leaves A,C, and inserting at 2 gives A,C,B. Moving C up gives
                    // target 1: removing it leaves A,B, and inserting gives A,C,B.
                    grid.Items.RemoveAt(lvi.Index);
                    grid.Items.Insert(lvIndex, lvi);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Copies the first selected row of the given grid into the editor model, one setter per cell.
    /// Each cell is located by turning a column key into that column's index. reRunRule only
    /// reaches SetEditMode. Nothing happens when the grid is null, nothing is selected, or the
    /// shared model is null. Any exception, such as a missing column key or non-numeric text, is
    /// shown with its stack trace and stops the load partway.
    /// </summary>
    private void LoadRuleIntoEditor(ListView grid, bool reRunRule = false)
    {
        try
        {
            if ((grid != null)
                && (grid.SelectedItems.Count > 0)
                && (BrowserForm.Instance.dataModel != null))
            {
                XpathExtractorControl model = BrowserForm.Instance.dataModel;
                // Formatting is reset before the fields are filled and reactivated only after
                // every setter has run, at the end of this block.
                model.ResetFormatting();
                BrowserForm.Instance.ExecuteScript(Strings.EditRuleScript, false);

                // The row is kept in the form field rather than a local, so it is still available
                // after this method returns.
                selectedItem = grid.SelectedItems[0];
                // Columns[key] returns null for an unknown key, so a grid lacking any of these
                // column keys fails here with a NullReferenceException. That exception is caught
                // below.
                model.SetNameText(selectedItem.SubItems[grid.Columns[Strings.ColumnName].Index].Text);
                model.SetXpathText(selectedItem.SubItems[grid.Columns[Strings.ColumnXpath].Index].Text);
                // The action cell holds an enum member name. GetSelectValueTypeNumber turns it
                // into the member's number as text, for example "3", and Convert.ToInt32 makes
                // that 3. For an unknown name the helper shows its own message and returns "".
                // Convert.ToInt32 then throws a FormatException, which is reported a second time
                // below.
                model.SelectActionByValue(Convert.ToInt32(GetSelectValueTypeNumber(selectedItem.SubItems[grid.Columns[Strings.ColumnAction].Index].Text)));
                model.SetMinValue(selectedItem.SubItems[grid.Columns[Strings.ColumnMinValue].Index].Text);
                model.SetLimitText(selectedItem.SubItems[grid.Columns[Strings.ColumnLimit].Index].Text);
                // Flag cells hold marker text. Only an exact match with the Yes marker counts as
                // checked, so an empty or other value loads as unchecked.
                model.SetDistinctChecked(selectedItem.SubItems[grid.Columns[Strings.ColumnDistinct].Index].Text == Strings.DistinctYes);
                model.SetMaxValue(selectedItem.SubItems[grid.Columns[Strings.ColumnMaxValue].Index].Text);
                model.SetDefaultValue(selectedItem.SubItems[grid.Columns[Strings.ColumnDefaultValue].Index].Text);
                // The mode index cell must parse as an integer. Empty or non-numeric text throws
                // and ends the load.
                model.SetModeIndex(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnModeIndex].Index].Text));
                model.SetFilterEnabled(selectedItem.SubItems[grid.Columns[Strings.ColumnFilterEnabled].Index].Text == Strings.FilterEnabledYes);
                // Only the grid-columns list carries the regex flag, so other grids skip this
                // setter.
                if (grid == listViewGridColumns)
                    model.SetRegexChecked(selectedItem.SubItems[grid.Columns[Strings.ColumnRegexChecked].Index].Text == Strings.RegexCheckedYes);
                model.SetContainsChecked(selectedItem.SubItems[grid.Columns[Strings.ColumnContains].Index].Text == Strings.ContainsYes);
                model.SetConditionsText(selectedItem.SubItems[grid.Columns[Strings.ColumnConditionsText].Index].Text);
                model.SetExpressionText(selectedItem.SubItems[grid.Columns[Strings.ColumnExpression].Index].Text);
                model.SetRegexText(selectedItem.SubItems[grid.Columns[Strings.ColumnRegexText].Index].Text);
                // The condition text is loaded only when the check cell's Text is not null.
                // Otherwise the editor keeps whatever condition it already had.
                if (selectedItem.SubItems[grid.Columns[Strings.ColumnConditionCheck].Index].Text != null)
                    model.SetConditionText(selectedItem.SubItems[grid.Columns[Strings.ColumnCondition].Index].Text);
                model.SetRightCheck(selectedItem.SubItems[grid.Columns[Strings.ColumnRightCheck].Index].Text == Strings.RightCheckYes);
                model.SetMiddleCheck(selectedItem.SubItems[grid.Columns[Strings.ColumnMiddleCheck].Index].Text == Strings.MiddleCheckYes);
                // This is the only place reRunRule is used, which separates the plain edit command
                // from the edit-and-rerun command.
                model.SetEditMode(reRunRule);
                // An action type that parses to 1 locks the name field. This uses the same
                // name-to-number conversion as the action above.
                if (Convert.ToInt32(GetSelectValueTypeNumber(selectedItem.SubItems[grid.Columns[Strings.ColumnActionType].Index].Text)) == 1)
                    model.MakeNameReadOnly();
                model.SelectFieldItem(selectedItem.SubItems[grid.Columns[Strings.ColumnFieldName].Index].Text,
                    FindSubItemText(selectedItem.SubItems[grid.Columns[Strings.ColumnFieldValue].Index].Text));

                // When the formatting check cell is null, formatting is switched off explicitly
                // rather than left as it was.
                if (selectedItem.SubItems[grid.Columns[Strings.ColumnFormattingCheck].Index].Text != null)
                    model.SetFormattingEnabled(selectedItem.SubItems[grid.Columns[Strings.ColumnFormattingEnabled].Index].Text == Strings.FormattingEnabledYes);
                else
                    model.SetFormattingEnabled(false);

                // The option setters run only when the options check cell is not null and the
                // state cell equals the enabled marker. Otherwise none of them is called.
                if (selectedItem.SubItems[grid.Columns[Strings.ColumnOptionsCheck].Index].Text != null
                    && selectedItem.SubItems[grid.Columns[Strings.ColumnOptionsState].Index].Text == Strings.OptionsStateEnabled)
                {
                    int removeOption;
                    // The remove option comes from the first match among three sources. It is 1 if
                    // the yes column contains the yes marker, and 0 if the no column contains the
                    // no marker. Otherwise the value column is parsed. Contains is a substring
                    // test, so a marker embedded in longer text still matches.
                    if (selectedItem.SubItems[grid.Columns[Strings.ColumnRemoveOptionYes].Index].Text.Contains(Strings.RemoveOptionYes))
                        removeOption = 1;
                    else if (selectedItem.SubItems[grid.Columns[Strings.ColumnRemoveOptionNo].Index].Text.Contains(Strings.RemoveOptionNo))
                        removeOption = 0;
                    else
                        removeOption = Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnRemoveOptionValue].Index].Text);

                    // Each option group passes its preference cell parsed as an integer, followed
                    // by its text cells. Any non-numeric preference throws and leaves the groups
                    // after it unset.
                    model.SetRemoveOptions(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnRemovePreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnRemoveText].Index].Text,
                        removeOption);
                    model.SetBetweenOptions(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnBetweenPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnBetweenStart].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnBetweenEnd].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnBetweenIncluding].Index].Text.Contains(Strings.BetweenIncludingYes));
                    model.SetReplaceOptions(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnReplacePreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceText].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceWith].Index].Text);
                    model.SetReplaceBetweenOptions(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceBetweenPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceBetweenStart].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceBetweenEnd].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceBetweenWith].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnReplaceBetweenIncluding].Index].Text.Contains(Strings.ReplaceBetweenIncludingYes));
                    model.SetAppendStart(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnAppendStartPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendStartText].Index].Text);
                    model.SetAppendEnd(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnAppendEndPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendEndText].Index].Text);
                    model.SetAppendAfter(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnAppendAfterPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendAfterText].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendAfterMatch].Index].Text);
                    model.SetAppendCount(Convert.ToInt32(selectedItem.SubItems[grid.Columns[Strings.ColumnAppendCountPreference].Index].Text),
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendCountText].Index].Text,
                        selectedItem.SubItems[grid.Columns[Strings.ColumnAppendCountValue].Index].Text);
                    // Conditions and condition mode are passed as raw cell text, with no parsing
                    // here.
                    model.SetConditions(selectedItem.SubItems[grid.Columns[Strings.ColumnConditions].Index].Text);
                    model.SetConditionMode(selectedItem.SubItems[grid.Columns[Strings.ColumnConditionMode].Index].Text);
                }

                // The filter flag is read only for the non-extraction grid. The null test on the
                // key column short-circuits, so a grid without that column loads the flag as
                // unchecked instead of throwing.
                if (grid == listViewNonExtractionItems)
                {
                    model.SetFilterChecked(grid.Columns[Strings.ColumnFilterKey] != null
                        && selectedItem.SubItems[grid.Columns[Strings.ColumnFilter].Index].Text == Strings.FilterYes);
                }
                else if (grid == listViewNextPageItems)
                {
                    // The special flag follows the same pattern, but only for the next-page grid.
                    model.SetSpecialChecked(grid.Columns[Strings.ColumnSpecialKey] != null
                        && selectedItem.SubItems[grid.Columns[Strings.ColumnSpecial].Index].Text == Strings.SpecialYes);
                }

                model.ActivateFormatting();
                // The console click handler is called directly, with null sender and event args,
                // after the editor is filled.
                OnShowConsoleClick(null, null);
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message + System.Environment.NewLine + e.StackTrace);
        }
    }
    #endregion

    /// <summary>
    /// Context-menu handler. The grid is taken from the control that opened the menu. If that
    /// control is not a ListView, the cast throws and the error prefix is shown here.
    /// </summary>
    private void EditRuleItem(object sender, EventArgs e)
    {
        try
        {
            LoadRuleIntoEditor((ListView)contextMenu.SourceControl, false);
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(Strings.EditRuleError + ex.Message);
        }
    }

    /// <summary>
    /// Same as the edit handler, but it passes true so the editor is put into rerun edit mode.
    /// </summary>
    private void EditAndRerunRuleItem(object sender, EventArgs e)
    {
        try
        {
            LoadRuleIntoEditor((ListView)contextMenu.SourceControl, true);
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(Strings.RerunRuleError + ex.Message);
        }
    }

    /// <summary>
    /// Removes the selected rows of the grid that opened the context menu, asking for confirmation
    /// once per row. Declining only skips that row. Rows typed as extracted fields are also removed
    /// from the model's field list by name and xpath.
    /// </summary>
    private void RemoveRuleItem(object sender, EventArgs e)
    {
        try
        {
            ListView grid = (ListView)contextMenu.SourceControl;
            foreach (ListViewItem itm in grid.SelectedItems)
            {
                // A value-setter rule that another rule names as its parent can't be removed.
                if (itm.SubItems[grid.Columns[Strings.RemoveColumnRuleType].Index].Text == Strings.RuleTypeValueSetter
                    && IsParentRule(itm.SubItems[grid.Columns[Strings.RemoveColumnRuleName].Index].Text))
                {
                    // The return stops all remaining selected rows from being processed. Rows
                    // already confirmed and removed earlier in the loop stay removed.
                    MessageBox.Show(Strings.ParentRuleWarning, Strings.ParentRuleWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Confirm before deleting the rule.
                if (MessageBox.Show(Strings.DeleteRuleConfirm, Strings.DeleteRuleConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The removed item still holds its subitems, so its field type, name and xpath
                    // can be read after it has left the grid.
                    grid.Items.Remove(itm);
                    if (itm.SubItems[grid.Columns[Strings.RemoveColumnFieldType].Index].Text == Strings.FieldTypeExtracted)
                    {
                        BrowserForm.Instance.dataModel.RemoveFieldItem(
                            itm.SubItems[grid.Columns[Strings.RemoveColumnFieldName].Index].Text,
                            itm.SubItems[grid.Columns[Strings.RemoveColumnFieldXpath].Index].Text);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Reports whether any row in the three rule grids names ruleName as its parent. Each grid is
    /// read with its own pair of column keys. Cell text is trimmed but ruleName is not. A row whose
    /// own name equals ruleName is ignored, so a rule naming itself as parent does not count. For
    /// example, with ruleName "A", a row named "B" with parent " A " returns true.
    /// </summary>
    private bool IsParentRule(string ruleName)
    {
        try
        {
            // Scanning stops at the first match, so the order of these three loops only affects
            // speed, not the result.
            for (int i = 0; i < listViewGridColumns.Items.Count; i++)
            {
                if (listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.GridColumnsRuleName].Index].Text.Trim() != ruleName
                    && listViewGridColumns.Items[i].SubItems[listViewGridColumns.Columns[Strings.GridColumnsParentName].Index].Text.Trim() == ruleName)
                {
                    return true;
                }
            }
            for (int i = 0; i < listViewNonExtractionItems.Items.Count; i++)
            {
                if (listViewNonExtractionItems.Items[i].SubItems[listViewNonExtractionItems.Columns[Strings.NonExtractionRuleName].Index].Text.Trim() != ruleName
                    && listViewNonExtractionItems.Items[i].SubItems[listViewNonExtractionItems.Columns[Strings.NonExtractionParentName].Index].Text.Trim() == ruleName)
                {
                    return true;
                }
            }
            for (int i = 0; i < listViewNextPageItems.Items.Count; i++)
            {
                if (listViewNextPageItems.Items[i].SubItems[listViewNextPageItems.Columns[Strings.NextPageRuleName].Index].Text.Trim() != ruleName
                    && listViewNextPageItems.Items[i].SubItems[listViewNextPageItems.Columns[Strings.NextPageParentName].Index].Text.Trim() == ruleName)
                {
                    return true;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }

        // This is reached when no row matched, and also after an exception has been shown, so an
        // error reads as "not a parent".
        return false;
    }

    /// <summary>
    /// Static entry point for browser events. It reads "tagName" from the event data when that data
    /// is a string-keyed dictionary and passes it, with the event name, to the shared form
    /// instance. Non-dictionary data leaves the tag name empty.
    /// </summary>
    public static void OnJavascriptEventArrived(string eventName, object eventData)
    {
        try
        {
            string tagName = "";
            var el = eventData as Dictionary<string, object>;
            if (el != null)
            {
                // The dictionary indexer throws KeyNotFoundException when the key is absent. The
                // catch below reports that with the "JSArived" prefix, and no dispatch happens.
                if (el["tagName"] != null)
                    tagName = el["tagName"].ToString();
            }
            Instance.UpdateTagNameByEvent(eventName, tagName);
        }
        catch (Exception e)
        {
            MessageBox.Show("JSArived: " + e.Message);
        }
    }

    /// <summary>
    /// Returns the first non-extraction row whose trimmed lookup cell equals ruleName. It returns
    /// null when none matches or an exception has been shown.
    /// </summary>
    private ListViewItem FindParentElement(string ruleName)
    {
        try
        {
            for (int i = 0; i < listViewNonExtractionItems.Items.Count; i++)
            {
                if (listViewNonExtractionItems.Items[i].SubItems[listViewNonExtractionItems.Columns[Strings.ParentLookupColumn].Index].Text.Trim() == ruleName)
                {
                    return listViewNonExtractionItems.Items[i];
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }
        return null;
    }

    /// <summary>
    /// Builds a path by walking up the parent chain in the non-extraction grid. The first row found
    /// contributes its xpath. Each ancestor after it contributes its name, prefixed with the
    /// separator. For example, R's row P1 with xpath X1, whose parent P2 has name N2 and a blank
    /// parent, gives N2 + separator + X1.
    /// </summary>
    public string GetAnchorXPathName(string ruleName)
    {
        string xPath = "";
        try
        {
            // find the parent Element ListViewItem object in the Grid
            if (listViewNonExtractionItems.Items.Count > 0)
            {
                ListViewItem parentRow = FindParentElement(ruleName);
                // The walk ends when a row has a null parent check cell, a blank parent, or a
                // parent name that FindParentElement cannot match. It relies on the chain reaching
                // one of these.
                while (parentRow != null)
                {
                    // The empty-string test tells the first step, which takes the xpath, apart
                    // from later steps, which prepend a name.
                    xPath = xPath != "" ? parentRow.SubItems[listViewNonExtractionItems.Columns[Strings.AnchorColumnName].Index].Text.Trim() + Strings.XPathSeparator + xPath
                        : parentRow.SubItems[listViewNonExtractionItems.Columns[Strings.AnchorColumnXpath].Index].Text.Trim();
                    if (parentRow.SubItems[listViewNonExtractionItems.Columns[Strings.AnchorColumnParentCheck].Index].Text == null
                        || parentRow.SubItems[listViewNonExtractionItems.Columns[Strings.AnchorColumnParentTrim].Index].Text.Trim() == "")
                        break;
                    else
                        parentRow = FindParentElement(parentRow.SubItems[listViewNonExtractionItems.Columns[Strings.AnchorColumnParent].Index].Text);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }
        // The result is "" for an empty grid or an unmatched rule. If an exception occurs after
        // some steps, the path built so far is returned.
        return xPath;
    }

    /// <summary>
    /// Wraps the event name and tag name in a dispatcher and runs its Dispatch on the form's UI
    /// thread. Control.Invoke waits for Dispatch to finish, and DoEvents then processes pending
    /// window messages before returning.
    /// </summary>
    private void UpdateTagNameByEvent(string eventName, string tagName)
    {
        CommandDispatcher dispatcher = new CommandDispatcher();
        dispatcher.Command = eventName;
        dispatcher.Owner = this;
        dispatcher.Argument = tagName;
        try
        {
            this.Invoke(new MethodInvoker(dispatcher.Dispatch));
            System.Windows.Forms.Application.DoEvents();
        }
        catch (Exception e)
        {
            MessageBox.Show(Strings.UpdateTagNameError + e.Message);
        }
    }

    /// <summary>
    /// Converts a mode number to its ExtractionMode member name, which is the form stored in a
    /// row's action cell. Casting an int to an enum does not throw. A number with no member comes
    /// back as digits, so 99 gives "99".
    /// </summary>
    private string GetSelectValueType(int modeNumber)
    {
        try
        {
            return ((ExtractionMode)modeNumber).ToString();
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }

        return "";
    }

    /// <summary>
    /// Inverse of GetSelectValueType: a member name becomes its number as text. Enum.Parse is
    /// case-sensitive here and also accepts numeric text, so "99" gives "99". An unknown name
    /// raises ArgumentException, which is shown, and "" is returned.
    /// </summary>
    private string GetSelectValueTypeNumber(string modeName)
    {
        try
        {
            return Convert.ToInt32(Enum.Parse(typeof(ExtractionMode), modeName)).ToString();
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }

        return "";
    }

    /// <summary>
    /// Adds a new row built from the editor's current values, or refuses when a row with the same
    /// name exists. It returns false only for that duplicate case. After an exception has been
    /// shown, control still reaches the final return true.
    /// </summary>
    private bool CreateUpdateRule(ListView grid, int addAction)
    {
        try
        {
            XpathExtractorControl model = BrowserForm.Instance.dataModel;
            // The match is case-insensitive. The editor name is trimmed but the row text is not,
            // so "Price" matches "price" but not "price ".
            ListViewItem searchitem = grid.Items.Cast<ListViewItem>().FirstOrDefault(row => string.Compare(row.Text, model.GetNameText().Trim(), true) == 0);
            if (searchitem == null || !grid.Items.Contains(searchitem))
            {
                // Create a new item and set the item text.
                ListViewItem item = grid.Items.Add(model.GetNameText());

                // One empty subitem is added per column on top of the item's text subitem. With 40
                // columns, indexes 0 to 40 all exist, so every keyed assignment below has a cell
                // to write into.
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    item.SubItems.Add("");
                }

                item.SubItems[grid.Columns[Strings.NewColumnName].Index].Text = model.GetNameText();
                item.SubItems[grid.Columns[Strings.NewColumnXpath].Index].Text = model.GetXpathText().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnField].Index].Text = model.ApplySelectedField().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnFilterEnabled].Index].Text = model.IsFilterEnabled() ? Strings.NewFilterEnabledYes : Strings.NewFilterEnabledNo;
                if (grid == listViewGridColumns)
                    item.SubItems[grid.Columns[Strings.NewColumnRegexChecked].Index].Text = model.IsRegexChecked() ? Strings.NewRegexYes : Strings.NewRegexNo;
                item.SubItems[grid.Columns[Strings.NewColumnContains].Index].Text = model.IsContainsChecked() ? Strings.NewContainsYes : Strings.NewContainsNo;
                // The action is stored by enum name so that LoadRuleIntoEditor can parse it back
                // to its number.
                item.SubItems[grid.Columns[Strings.NewColumnAction].Index].Text = GetSelectValueType(addAction);
                item.SubItems[grid.Columns[Strings.NewColumnMinValue].Index].Text = model.GetMinValue().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnLimit].Index].Text = model.GetLimitText().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnDistinct].Index].Text = model.IsDistinctChecked() ? Strings.NewDistinctYes : Strings.NewDistinctNo;
                item.SubItems[grid.Columns[Strings.NewColumnMaxValue].Index].Text = model.GetMaxValue().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnDefaultValue].Index].Text = model.GetDefaultValue().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnModeIndex].Index].Text = model.GetModeIndex().ToString().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnCondition].Index].Text = model.GetConditionText();
                item.SubItems[grid.Columns[Strings.NewColumnExpression].Index].Text = model.GetExpressionLines(false);
                item.SubItems[grid.Columns[Strings.NewColumnExtraNotes].Index].Text = model.GetExtraNotesLines(false);
                item.SubItems[grid.Columns[Strings.NewColumnRightCheck].Index].Text = model.GetRightCheck() ? Strings.NewRightYes : Strings.NewRightNo;
                item.SubItems[grid.Columns[Strings.NewColumnMiddleCheck].Index].Text = model.GetMiddleCheck() ? Strings.NewMiddleYes : Strings.NewMiddleNo;
                item.SubItems[grid.Columns[Strings.NewColumnRegexText].Index].Text = model.GetRegexLines(false);
                item.SubItems[grid.Columns[Strings.NewColumnFormatting].Index].Text = model.IsFormattingEnabled() ? Strings.NewFormattingYes : Strings.NewFormattingNo;
                item.SubItems[grid.Columns[Strings.NewColumnRemovePreference].Index].Text = model.GetRemovePreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnRemoveText].Index].Text = model.GetRemoveText().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnRemoveType].Index].Text = model.GetRemoveType().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnBetweenPreference].Index].Text = model.GetBetweenPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnBetweenStart].Index].Text = model.GetBetweenStart().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnBetweenEnd].Index].Text = model.GetBetweenEnd().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnBetweenIncluding].Index].Text = model.IsBetweenIncluding() ? Strings.NewBetweenIncludingYes : Strings.NewBetweenIncludingNo;
                item.SubItems[grid.Columns[Strings.NewColumnReplacePreference].Index].Text = model.GetReplacePreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceText].Index].Text = model.GetReplaceText().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceWith].Index].Text = model.GetReplaceWith().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceBetweenPreference].Index].Text = model.GetReplaceBetweenPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceBetweenStart].Index].Text = model.GetReplaceBetweenStart().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceBetweenEnd].Index].Text = model.GetReplaceBetweenEnd().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceBetweenWith].Index].Text = model.GetReplaceBetweenWith().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnReplaceBetweenIncluding].Index].Text = model.IsReplaceBetweenIncluding() ? Strings.NewReplaceBetweenIncludingYes : Strings.NewReplaceBetweenIncludingNo;
                item.SubItems[grid.Columns[Strings.NewColumnAppendStartPreference].Index].Text = model.GetAppendStartPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnAppendStartText].Index].Text = model.GetAppendStartText().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnAppendEndPreference].Index].Text = model.GetAppendEndPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnAppendEndText].Index].Text = model.GetAppendEndText().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnAppendAfterPreference].Index].Text = model.GetAppendAfterPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnAppendAfterText].Index].Text = model.GetAppendAfterText().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnAppendAfterMatch].Index].Text = model.GetAppendAfterMatch().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnAppendCountPreference].Index].Text = model.GetAppendCountPreference().ToString();
                item.SubItems[grid.Columns[Strings.NewColumnAppendCountText].Index].Text = model.GetAppendCountText().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnAppendCountValue].Index].Text = model.GetAppendCountValue().Trim();

                // The filter flag is written for a Parent rule in the non-extraction grid, or for
                // page-number, link-detail or click-detail rules in any grid. It is also written
                // for any mode whose value falls between ClickSearchPage and ClickBack inclusive,
                // so that range depends on the enum's member order.
                if ((grid == listViewNonExtractionItems && addAction == (int)ExtractionMode.Parent)
                    || addAction == (int)ExtractionMode.PageNumber || addAction == (int)ExtractionMode.LinkDetailPage || addAction == (int)ExtractionMode.ClickDetaiPage
                    || (addAction >= (int)ExtractionMode.ClickSearchPage && addAction <= (int)ExtractionMode.ClickBack))
                {
                    item.SubItems[grid.Columns[Strings.NewColumnFilter].Index].Text = model.IsFilterChecked() ? Strings.NewFilterYes : Strings.NewFilterNo;
                }
                else if (grid == listViewNextPageItems && addAction == (int)ExtractionMode.NextPage)
                {
                    item.SubItems[grid.Columns[Strings.NewColumnSpecial].Index].Text = model.IsSpecialChecked() ? Strings.NewSpecialYes : Strings.NewSpecialNo;
                }

                item.SubItems[grid.Columns[Strings.NewColumnConditions].Index].Text = model.GetConditionsRaw().Trim();
                item.SubItems[grid.Columns[Strings.NewColumnInclusion].Index].Text = model.GetInclusionLabel().Trim();

                // A Parent rule also runs two browser scripts in order, registers its name and
                // trimmed xpath as a field item, and confirms the addition.
                if (addAction == (int)ExtractionMode.Parent)
                {
                    BrowserForm.Instance.ExecuteScript(Strings.AddRuleScript, false);
                    BrowserForm.Instance.ExecuteScript(Strings.AddRuleFollowUpScript, false);
                    model.AddFieldItem(model.GetNameText(), model.GetXpathText().Trim());
                    MessageBox.Show(Strings.RuleAddedMessage, Strings.RuleAddedTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The form is reset only after every model value has been copied into the row,
                // because the reads above depend on the editor's state.
                model.ResetForm();

                if (addAction == (int)ExtractionMode.Parent)
                    dataModel.Show();
            }
            else
            {
                // The duplicate warning is owned by this form, and no row is added.
                MessageBox.Show(this, Strings.DuplicateRuleMessage, Strings.DuplicateRuleTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message + System.Environment.NewLine + e.StackTrace);
        }
        return true;
    }

    /// <summary>
    /// Public wrapper that returns FormActionDelegate's result, or false if it throws.
    /// </summary>
    public bool FormAction()
    {
        try
        {
            return FormActionDelegate();
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message + System.Environment.NewLine + e.StackTrace);
        }
        return false;
    }

    /// <summary>
    /// Runs UpdateRowFromBrowser on the UI thread through a context object and returns the
    /// IsHandled flag it sets. Because Invoke waits for the call to finish, the flag is final by
    /// the time it is read. If Invoke fails, the message is shown and the initial false is
    /// returned.
    /// </summary>
    private bool FormActionDelegate()
    {
        InvokeResultContext context = new InvokeResultContext();
        context.Owner = this;
        context.IsHandled = false;
        try
        {
            this.Invoke(new MethodInvoker(context.UpdateRowFromBrowser));
        }
        catch (Exception e)
        {
            MessageBox.Show(Strings.FormActionError + e.Message);
        }

        return context.IsHandled;
    }
}
