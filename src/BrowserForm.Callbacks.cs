/*
 * Nested helper classes of BrowserForm that carry state into callbacks with no parameters, which
 * the form and its browser events can run later or on the form's own thread. CommandDispatcher
 * takes a command name and argument and routes them to the form's data model, its status label or
 * a message box, mostly through a synchronous Invoke on the form. InvokeResultContext either
 * creates a new rule row in one of three list views or copies every editor value back into the row
 * the user selected. The remaining small classes hold event arguments or a target value and apply
 * them to one control each. The waiter and callback pairs receive a finished Task, post the result
 * to the form with BeginInvoke, store the value or a fallback, dispose the task and then raise a
 * ready flag.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

public partial class BrowserForm : Form, IContextMenuHandler
{
    /// <summary>
    /// Stateless formatter; the shared Instance makes a new object unnecessary for each call to
    /// FormatPair.
    /// </summary>
    [Serializable]
    private sealed class KeyValueFormatter
    {
        public static Func<KeyValuePair<string, object>, string> pairToText;

        public static readonly KeyValueFormatter Instance = new KeyValueFormatter();

        /// <summary>
        /// Joins key and value with an equals sign. For Key "size" and Value 12 the result is
        /// "size=12". A null Value gives "size=", because string concatenation treats null as
        /// empty.
        /// </summary>
        internal string FormatPair(KeyValuePair<string, object> pair)
        {
            return pair.Key + "=" + pair.Value?.ToString();
        }
    }

    /// <summary>
    /// Holds one command for Dispatch. Command, Argument and Owner must all be set first. Owner's
    /// handle must exist for the Invoke calls to marshal the work onto the form's thread.
    /// </summary>
    private sealed class CommandDispatcher
    {
        public string Command;

        public BrowserForm Owner;

        public string Argument;

        /// <summary>
        /// Routes Command to one handler method or message box. A null Command, or a string that
        /// matches no known command, does nothing and returns quietly.
        /// </summary>
        internal void Dispatch()
        {
            string text = Command;
            if (text != null)
            {
                // Narrows the candidates first by length and then by a single character, and only
                // then compares the whole string. For example, a four-character command starting
                // with 'S' is checked only against ShowWindowCommand. Any other string with that
                // length and first letter reaches a break and is ignored.
                switch (text.Length)
                {
                    case 5:
                        switch (text[0])
                        {
                            case 'O':
                                if (!(text == Strings.NotifyErrorCommand))
                                {
                                    break;
                                }
                                // While the data model is pending, the text goes to the data
                                // model's own message display on the form's thread. A modal
                                // message box is shown only when nothing is pending.
                                if (Owner.dataModel.IsPending)
                                {
                                    Owner.Invoke(new MethodInvoker(NotifyErrorMessage));
                                    return;
                                }
                                // Argument must not be null here, since Replace is called on it.
                                // Each NotifyErrorLineBreak token becomes two newlines, so the box
                                // shows a blank line between parts.
                                MessageBox.Show(Owner, Argument.Replace(Strings.NotifyErrorLineBreak, Environment.NewLine + Environment.NewLine), Strings.NotifyErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            case 'c':
                                if (!(text == Strings.SetTextCommand))
                                {
                                    break;
                                }
                                // Control.Invoke blocks the calling thread until SetTextAndRefresh
                                // has finished on the form's thread. The same holds for every
                                // Invoke branch below.
                                Owner.Invoke(new MethodInvoker(SetTextAndRefresh));
                                return;
                            case 'e':
                                if (!(text == Strings.NotifyCommand))
                                {
                                    break;
                                }
                                if (Owner.dataModel.IsPending)
                                {
                                    Owner.Invoke(new MethodInvoker(NotifyUser));
                                    return;
                                }
                                MessageBox.Show(Owner, Argument.Replace(Strings.NotifyLineBreak, Environment.NewLine + Environment.NewLine), Strings.NotifyCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                        }
                        break;
                    case 4:
                        switch (text[0])
                        {
                            case 'S':
                                if (!(text == Strings.ShowWindowCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(ShowHiddenWindow));
                                return;
                            case 'h':
                                if (!(text == Strings.StatusCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(ApplyStatusText));
                                return;
                            case 't':
                                if (!(text == Strings.TitleCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(ApplyTitleText));
                                return;
                        }
                        break;
                    case 15:
                        // Commands of length 15 are told apart by their second character rather
                        // than their first.
                        switch (text[1])
                        {
                            case 'e':
                                if (!(text == Strings.ReportErrorCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(ReportError));
                                return;
                            case 'h':
                                if (!(text == Strings.ShowToolbarCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(ShowToolbar));
                                return;
                            case 'i':
                                if (!(text == Strings.HideToolbarCommand))
                                {
                                    break;
                                }
                                Owner.Invoke(new MethodInvoker(HideToolbar));
                                return;
                        }
                        break;
                    case 8:
                        if (!(text == Strings.PageCommand))
                        {
                            break;
                        }
                        Owner.Invoke(new MethodInvoker(ApplyPageText));
                        return;
                    case 3:
                        if (!(text == Strings.HistoryCommand))
                        {
                            break;
                        }
                        Owner.Invoke(new MethodInvoker(ApplyHistoryText));
                        return;
                    case 10:
                        if (!(text == Strings.ClearPendingCommand))
                        {
                            break;
                        }
                        Owner.Invoke(new MethodInvoker(ClearPendingFlag));
                        return;
                    case 21:
                        if (!(text == Strings.DetailCommand))
                        {
                            break;
                        }
                        Owner.Invoke(new MethodInvoker(ApplyDetailText));
                        return;
                    case 9:
                        if (!(text == Strings.LogCommand))
                        {
                            break;
                        }
                        Owner.Invoke(new MethodInvoker(LogMessage));
                        return;
                }
            }
        }

        /// <summary>
        /// Each setter below calls Invalidate on the data model right after storing the text.
        /// </summary>
        internal void SetTextAndRefresh()
        {
            this.Owner.dataModel.ShowTextResult(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        internal void ApplyStatusText()
        {
            this.Owner.dataModel.SetStatusText(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        internal void ApplyPageText()
        {
            this.Owner.dataModel.ShowHtmlSource(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        internal void ApplyTitleText()
        {
            this.Owner.dataModel.ShowXpathResult(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        internal void ApplyHistoryText()
        {
            this.Owner.dataModel.SetNodesList(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        /// <summary>
        /// Clears the pending flag only when it is set, so a call while nothing is pending changes
        /// nothing. Unlike the text setters above, it does not call Invalidate.
        /// </summary>
        internal void ClearPendingFlag()
        {
            if (this.Owner.dataModel.IsPending)
            {
                BrowserForm.Instance.dataModel.IsPending = false;
            }
        }

        internal void ApplyDetailText()
        {
            this.Owner.dataModel.FormatResultText(this.Argument);
            this.Owner.dataModel.Invalidate();
        }

        /// <summary>
        /// Hides the delay label first. The data model window is shown only when no operation is
        /// pending.
        /// </summary>
        internal void ShowHiddenWindow()
        {
            this.Owner.SetStatusVisible(false);
            if (!BrowserForm.Instance.dataModel.IsPending)
            {
                BrowserForm.Instance.dataModel.Show();
            }
        }

        /// <summary>
        /// ShowToolbar and HideToolbar differ only in the flag they pass to SetStatusVisible.
        /// Neither one touches the data model.
        /// </summary>
        internal void ShowToolbar()
        {
            this.Owner.SetStatusVisible(true);
        }

        internal void HideToolbar()
        {
            this.Owner.SetStatusVisible(false);
        }

        /// <summary>
        /// Sends the argument to the form's own status text rather than to the data model.
        /// </summary>
        internal void ReportError()
        {
            this.Owner.SetStatusText(this.Argument);
        }

        /// <summary>
        /// This handler and the two Notify handlers below reach the data model through
        /// BrowserForm.Instance instead of Owner.
        /// </summary>
        internal void LogMessage()
        {
            BrowserForm.Instance.dataModel.AppendLog(this.Argument);
        }

        internal void NotifyUser()
        {
            BrowserForm.Instance.dataModel.ShowInfoMessage(this.Argument);
        }

        internal void NotifyErrorMessage()
        {
            BrowserForm.Instance.dataModel.ShowErrorMessage(this.Argument);
        }
    }

    /// <summary>
    /// Carries the form into UpdateRowFromBrowser and returns IsHandled to the caller. IsHandled is
    /// false unless one of the two branches sets it.
    /// </summary>
    private sealed class InvokeResultContext
    {
        public BrowserForm Owner;

        public bool IsHandled;

        /// <summary>
        /// Has two paths. If the OK button shows ExtractAction and no row is selected, a new rule
        /// is created. If a row is selected, that row is rewritten from the editor. If neither
        /// holds, nothing happens and IsHandled keeps its previous value.
        /// </summary>
        internal void UpdateRowFromBrowser()
        {
            // The selected action is turned into an int so it can be compared with ExtractionMode
            // values, both as an enum and as a raw number.
            int action = Convert.ToInt32(BrowserForm.Instance.dataModel.GetSelectedActionValue());
            // The create path needs both conditions. With a row selected, even when the button
            // shows ExtractAction, control falls through to the update path below.
            if (BrowserForm.Instance.dataModel.GetOkButtonText() == Strings.ExtractAction && this.Owner.selectedItem == null)
            {
                // The action decides which list view receives the new rule. The navigation, click,
                // delete, scroll and parent modes go to the non-extraction list. NextPage goes to
                // the next-page list.
                switch ((ExtractionMode)action)
                {
                    case ExtractionMode.Parent:
                    case ExtractionMode.PageNumber:
                    case ExtractionMode.LinkDetailPage:
                    case ExtractionMode.ClickDetaiPage:
                    case ExtractionMode.ClickSearchPage:
                    case ExtractionMode.DeleteSearchPage:
                    case ExtractionMode.DeleteDetailPage:
                    case ExtractionMode.ScrollSearchPage:
                    case ExtractionMode.ScrollDetailPage:
                    case ExtractionMode.ClickBack:
                        this.IsHandled = this.Owner.CreateUpdateRule(this.Owner.listViewNonExtractionItems, action);
                        return;
                    case ExtractionMode.NextPage:
                        this.IsHandled = this.Owner.CreateUpdateRule(this.Owner.listViewNextPageItems, action);
                        return;
                    // Any action not listed above, including numbers with no named ExtractionMode,
                    // becomes a grid column.
                    default:
                        this.IsHandled = this.Owner.CreateUpdateRule(this.Owner.listViewGridColumns, action);
                        return;
                }
            }
            // Each cell is found by column key in the selected row's own list view, so the same
            // code works for all three lists. A key missing from that list view yields a null
            // column, and reading Index then throws.
            if (this.Owner.selectedItem != null)
            {
                // In mode 1 the stored selection script runs first, and the row's field item (its
                // current selection name and path) is removed from the editor. This must happen
                // before the row cells below are overwritten.
                if (action == (int)ExtractionMode.Parent)
                {
                    BrowserForm.Instance.ExecuteScript(Strings.LoadSelectionScript, false);
                    BrowserForm.Instance.dataModel.RemoveFieldItem(this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SelectionNameColumn].Index].Text, this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SelectionPathColumn].Index].Text);
                }
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.NameColumn].Index].Text = BrowserForm.Instance.dataModel.GetNameText();
                // The XPath is trimmed before storing. Most numeric and text values below are
                // turned into strings and trimmed the same way, while yes/no columns store one of
                // two fixed strings.
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.XPathColumn].Index].Text = BrowserForm.Instance.dataModel.GetXpathText().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.IndexColumn].Index].Text = BrowserForm.Instance.dataModel.ApplySelectedField().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.MultipleColumn].Index].Text = (BrowserForm.Instance.dataModel.IsFilterEnabled() ? Strings.MultipleYes : Strings.MultipleNo);
                // Only the grid-column list has a GridKey column, so this cell is written only for
                // rows in that list.
                if (this.Owner.selectedItem.ListView == this.Owner.listViewGridColumns)
                {
                    this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.GridKeyColumn].Index].Text = (BrowserForm.Instance.dataModel.IsRegexChecked() ? Strings.GridKeyYes : Strings.GridKeyNo);
                }
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RequiredColumn].Index].Text = (BrowserForm.Instance.dataModel.IsContainsChecked() ? Strings.RequiredYes : Strings.RequiredNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ModeColumn].Index].Text = this.Owner.GetSelectValueType(action);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.AttributeColumn].Index].Text = BrowserForm.Instance.dataModel.GetMinValue().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.WaitColumn].Index].Text = BrowserForm.Instance.dataModel.GetLimitText().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.TrimColumn].Index].Text = (BrowserForm.Instance.dataModel.IsDistinctChecked() ? Strings.TrimYes : Strings.TrimNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.StartIndexColumn].Index].Text = BrowserForm.Instance.dataModel.GetMaxValue().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.EndIndexColumn].Index].Text = BrowserForm.Instance.dataModel.GetDefaultValue().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.MaxLengthColumn].Index].Text = BrowserForm.Instance.dataModel.GetModeIndex().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RetryColumn].Index].Text = BrowserForm.Instance.dataModel.GetConditionText().ToString().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.PrefixColumn].Index].Text = BrowserForm.Instance.dataModel.GetExpressionLines(false).Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SuffixColumn].Index].Text = BrowserForm.Instance.dataModel.GetExtraNotesLines(false).Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.HtmlColumn].Index].Text = (BrowserForm.Instance.dataModel.GetRightCheck() ? Strings.HtmlYes : Strings.HtmlNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.DownloadColumn].Index].Text = (BrowserForm.Instance.dataModel.GetMiddleCheck() ? Strings.DownloadYes : Strings.DownloadNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ReplaceColumn].Index].Text = BrowserForm.Instance.dataModel.GetRegexLines(false).Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RegexColumn].Index].Text = (BrowserForm.Instance.dataModel.IsFormattingEnabled() ? Strings.RegexYes : Strings.RegexNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.TimeoutColumn].Index].Text = BrowserForm.Instance.dataModel.GetRemovePreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RegexPatternColumn].Index].Text = BrowserForm.Instance.dataModel.GetRemoveText().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.DelayColumn].Index].Text = BrowserForm.Instance.dataModel.GetRemoveType().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ScrollColumn].Index].Text = BrowserForm.Instance.dataModel.GetBetweenPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ClickSelectorColumn].Index].Text = BrowserForm.Instance.dataModel.GetBetweenStart().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.WaitSelectorColumn].Index].Text = BrowserForm.Instance.dataModel.GetBetweenEnd().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ClickColumn].Index].Text = (BrowserForm.Instance.dataModel.IsBetweenIncluding() ? Strings.ClickYes : Strings.ClickNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ClickDelayColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplacePreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.PageLimitColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceText().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RowLimitColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceWith().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ClickWaitColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceBetweenPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.FrameColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceBetweenStart().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.DefaultValueColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceBetweenEnd().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.FormatColumn].Index].Text = BrowserForm.Instance.dataModel.GetReplaceBetweenWith().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SplitColumn].Index].Text = (BrowserForm.Instance.dataModel.IsReplaceBetweenIncluding() ? Strings.SplitYes : Strings.SplitNo);
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SplitIndexColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendStartPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SeparatorColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendStartText().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ColumnIndexColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendEndPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.RowIndexColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendEndText().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.LevelColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendAfterPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ParentColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendAfterText().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ChildColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendAfterMatch().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.OrderColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendCountPreference().ToString();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.FilterColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendCountText().Trim();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ScriptColumn].Index].Text = BrowserForm.Instance.dataModel.GetAppendCountValue().Trim();
                // The Skip column exists only in the non-extraction list and LastPage only in the
                // next-page list. A grid row gets neither.
                if (this.Owner.selectedItem.ListView == this.Owner.listViewNonExtractionItems)
                {
                    this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.SkipColumn].Index].Text = (BrowserForm.Instance.dataModel.IsFilterChecked() ? Strings.SkipYes : Strings.SkipNo);
                }
                else if (this.Owner.selectedItem.ListView == this.Owner.listViewNextPageItems)
                {
                    this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.LastPageColumn].Index].Text = (BrowserForm.Instance.dataModel.IsSpecialChecked() ? Strings.LastPageYes : Strings.LastPageNo);
                }
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.TagColumn].Index].Text = BrowserForm.Instance.dataModel.GetConditionsRaw();
                this.Owner.selectedItem.SubItems[this.Owner.selectedItem.ListView.Columns[Strings.ElementIdColumn].Index].Text = BrowserForm.Instance.dataModel.GetInclusionLabel();
                // The closing half of the mode-1 bracket. The clear script runs, the field item is
                // added again under the new name and trimmed XPath, and the user is told that the
                // row was updated.
                if (action == (int)ExtractionMode.Parent)
                {
                    BrowserForm.Instance.ExecuteScript(Strings.ClearSelectionScript, false);
                    BrowserForm.Instance.dataModel.AddFieldItem(BrowserForm.Instance.dataModel.GetNameText(), BrowserForm.Instance.dataModel.GetXpathText().Trim());
                    MessageBox.Show(Strings.ItemUpdatedMessage, Strings.ItemUpdatedCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Resetting the editor and clearing selectedItem ends the edit, so the next call
                // with the ExtractAction button takes the create path again.
                BrowserForm.Instance.dataModel.ResetForm();
                this.IsHandled = true;
                this.Owner.selectedItem = null;
                // Shows the data model window again after a parent-mode update, once the message
                // box and form reset are done.
                if (action == (int)ExtractionMode.Parent)
                {
                    this.Owner.dataModel.Show();
                }
            }
        }
    }

    /// <summary>
    /// Keeps the loading-state event arguments so the load button can be updated later by a
    /// callback with no parameters.
    /// </summary>
    private sealed class LoadingStateHandler
    {
        public BrowserForm Owner;

        public LoadingStateChangedEventArgs LoadArgs;

        internal void UpdateLoadButton()
        {
            // Passes the inverse of CanReload. While the browser cannot reload, the form's load
            // button update receives true.
            Owner.UpdateLoadButton(!LoadArgs.CanReload);
        }
    }

    /// <summary>
    /// Keeps the status message arguments so the status label can be set from a callback with no
    /// parameters.
    /// </summary>
    private sealed class StatusMessageClosure
    {
        public BrowserForm Owner;

        public StatusMessageEventArgs StatusArgs;

        internal void ShowStatus()
        {
            Owner.statusLabel.Text = StatusArgs.Value;
        }
    }

    /// <summary>
    /// Keeps the title arguments. SetTitle copies the page title into the form's caption.
    /// </summary>
    private sealed class TitleChangedClosure
    {
        public BrowserForm Owner;

        public TitleChangedEventArgs TitleArgs;

        internal void SetTitle()
        {
            Owner.Text = TitleArgs.Title;
        }
    }

    /// <summary>
    /// Keeps the back button's new enabled state until SetBackEnabled applies it.
    /// </summary>
    private sealed class BackButtonState
    {
        public BrowserForm Owner;

        public bool IsEnabled;

        internal void SetBackEnabled()
        {
            Owner.backButton.Enabled = IsEnabled;
        }
    }

    /// <summary>
    /// Keeps the forward button's new enabled state until SetForwardEnabled applies it.
    /// </summary>
    private sealed class ForwardButtonState
    {
        public BrowserForm Owner;

        public bool IsEnabled;

        internal void SetForwardEnabled()
        {
            Owner.forwardButton.Enabled = IsEnabled;
        }
    }

    /// <summary>
    /// Keeps the address arguments. SetAddressText puts the browser's current address into the
    /// address box.
    /// </summary>
    private sealed class AddressChangedClosure
    {
        public BrowserForm Owner;

        public AddressChangedEventArgs AddressArgs;

        internal void SetAddressText()
        {
            Owner.addressBox.Text = AddressArgs.Address;
        }
    }

    /// <summary>
    /// Keeps a string that SetUrlText writes into the count label.
    /// </summary>
    private sealed class OutputClosure
    {
        public BrowserForm Owner;

        public string Text;

        internal void SetUrlText()
        {
            Owner.countLabel.Text = Text;
        }
    }

    /// <summary>
    /// Receives a string task result for code that waits on IsTextReady. TextResult is meaningful
    /// only after that flag becomes true.
    /// </summary>
    private sealed class FocusedScriptClosure
    {
        public BrowserForm Owner;

        public string TextResult;

        public bool IsTextReady;

        /// <summary>
        /// Runs as the task's continuation, which may be on any thread. It wraps the task in a
        /// StringTaskCallback and queues StoreResult on the form's thread with BeginInvoke, which
        /// returns without waiting.
        /// </summary>
        internal void OnTextTaskCompleted(Task<string> task)
        {
            StringTaskCallback arg = new StringTaskCallback();
            arg.Closure = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreResult));
        }
    }

    /// <summary>
    /// Moves a finished task's result into its FocusedScriptClosure on the form's thread.
    /// </summary>
    private sealed class StringTaskCallback
    {
        public Task<string> SourceTask;

        public FocusedScriptClosure Closure;

        internal void StoreResult()
        {
            // A faulted task leaves an empty string, so a waiter cannot tell a failure from a
            // script that returned empty text.
            if (SourceTask.Exception == null)
            {
                Closure.TextResult = SourceTask.Result;
            }
            else
            {
                Closure.TextResult = "";
            }
            // The task is disposed after its result has been read. The ready flag is set last, so
            // anything that sees it true also sees the stored text.
            SourceTask.Dispose();
            Closure.IsTextReady = true;
        }
    }

    /// <summary>
    /// Has the same shape as FocusedScriptClosure but its own fields, so two string queries can be
    /// waited on separately.
    /// </summary>
    private sealed class FocusedValueClosure
    {
        public BrowserForm Owner;

        public string ResultText;

        public bool IsResultReady;

        internal void OnValueTaskCompleted(Task<string> task)
        {
            FocusedValueCallback arg = new FocusedValueCallback();
            arg.Closure = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreValue));
        }
    }

    /// <summary>
    /// Stores the value or an empty string on fault, disposes the task and then sets IsResultReady.
    /// </summary>
    private sealed class FocusedValueCallback
    {
        public Task<string> SourceTask;

        public FocusedValueClosure Closure;

        internal void StoreValue()
        {
            if (SourceTask.Exception == null)
            {
                Closure.ResultText = SourceTask.Result;
            }
            else
            {
                Closure.ResultText = "";
            }
            SourceTask.Dispose();
            Closure.IsResultReady = true;
        }
    }

    /// <summary>
    /// A third independent string waiter. Text holds the result once IsReady is true.
    /// </summary>
    private sealed class FocusedQueryClosure
    {
        public BrowserForm Owner;

        public string Text;

        public bool IsReady;

        internal void OnQueryTaskCompleted(Task<string> task)
        {
            FocusedQueryCallback arg = new FocusedQueryCallback();
            arg.Closure = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreQueryResult));
        }
    }

    /// <summary>
    /// Follows the same order as the other callbacks: store the result or an empty string, dispose
    /// the task, then raise the flag.
    /// </summary>
    private sealed class FocusedQueryCallback
    {
        public Task<string> SourceTask;

        public FocusedQueryClosure Closure;

        internal void StoreQueryResult()
        {
            if (SourceTask.Exception == null)
            {
                Closure.Text = SourceTask.Result;
            }
            else
            {
                Closure.Text = "";
            }
            SourceTask.Dispose();
            Closure.IsReady = true;
        }
    }

    /// <summary>
    /// Waits on a boolean task. A faulted task yields false, which looks the same as a task that
    /// really returned false.
    /// </summary>
    private sealed class BoolTaskWaiter
    {
        public BrowserForm Owner;

        public bool Value;

        public bool IsReady;

        internal void OnBoolTaskCompleted(Task<bool> task)
        {
            BoolTaskCallback arg = new BoolTaskCallback();
            arg.Waiter = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreBoolResult));
        }
    }

    /// <summary>
    /// Stores the task's result, or false if it faulted, then disposes the task. IsReady is set
    /// only after that.
    /// </summary>
    private sealed class BoolTaskCallback
    {
        public Task<bool> SourceTask;

        public BoolTaskWaiter Waiter;

        internal void StoreBoolResult()
        {
            if (SourceTask.Exception == null)
            {
                Waiter.Value = SourceTask.Result;
            }
            else
            {
                Waiter.Value = false;
            }
            SourceTask.Dispose();
            Waiter.IsReady = true;
        }
    }

    /// <summary>
    /// Boolean waiter that also keeps the frame on which SetFrameEditable acts. Frame must be
    /// assigned before SetFrameEditable runs.
    /// </summary>
    private sealed class FrameScriptWaiter
    {
        public BrowserForm Owner;

        public bool Value;

        public bool IsReady;

        public IFrame Frame;

        internal void OnFrameTaskCompleted(Task<bool> task)
        {
            FrameTaskCallback arg = new FrameTaskCallback();
            arg.Waiter = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreFrameResult));
        }

        /// <summary>
        /// Reads the toggle button's caption. The frame is enabled only when the caption equals
        /// EditableText; any other caption disables it.
        /// </summary>
        internal void SetFrameEditable()
        {
            if (Owner.toggleButton.Text == Strings.EditableText)
            {
                FrameScripts.SetEnabled(Frame, true);
            }
            else
            {
                FrameScripts.SetEnabled(Frame, false);
            }
        }
    }

    /// <summary>
    /// Stores the result, or false on fault, disposes the task and then marks the waiter ready.
    /// </summary>
    private sealed class FrameTaskCallback
    {
        public Task<bool> SourceTask;

        public FrameScriptWaiter Waiter;

        internal void StoreFrameResult()
        {
            if (SourceTask.Exception == null)
            {
                Waiter.Value = SourceTask.Result;
            }
            else
            {
                Waiter.Value = false;
            }
            SourceTask.Dispose();
            Waiter.IsReady = true;
        }
    }

    /// <summary>
    /// Another boolean waiter with its own Value and IsReady, kept apart from BoolTaskWaiter and
    /// FrameScriptWaiter.
    /// </summary>
    private sealed class ResultTaskWaiter
    {
        public BrowserForm Owner;

        public bool Value;

        public bool IsReady;

        internal void OnResultTaskCompleted(Task<bool> task)
        {
            ResultTaskCallback arg = new ResultTaskCallback();
            arg.Waiter = this;
            arg.SourceTask = task;
            Owner.BeginInvoke(new Action(arg.StoreResultFlag));
        }
    }

    /// <summary>
    /// Stores the result or false, disposes the task, then sets IsReady last.
    /// </summary>
    private sealed class ResultTaskCallback
    {
        public Task<bool> SourceTask;

        public ResultTaskWaiter Waiter;

        internal void StoreResultFlag()
        {
            if (SourceTask.Exception == null)
            {
                Waiter.Value = SourceTask.Result;
            }
            else
            {
                Waiter.Value = false;
            }
            SourceTask.Dispose();
            Waiter.IsReady = true;
        }
    }

    /// <summary>
    /// Keeps a visibility flag for the form's delay label until ApplyVisibility applies it.
    /// </summary>
    private sealed class StatusVisibility
    {
        public bool IsVisible;

        public BrowserForm Owner;

        internal void ApplyVisibility()
        {
            if (IsVisible)
            {
                Owner.delayLabel.Visible = true;
                // Moves the label to the top of its parent's z-order so sibling controls that
                // overlap it do not hide it. Hiding only clears Visible and leaves the z-order as
                // it is.
                Owner.delayLabel.BringToFront();
            }
            else
            {
                Owner.delayLabel.Visible = false;
            }
        }
    }

    /// <summary>
    /// Keeps text for the delay label until SetStatusText writes it.
    /// </summary>
    private sealed class StatusTextSetter
    {
        public BrowserForm Owner;

        public string Text;

        internal void SetStatusText()
        {
            Owner.delayLabel.Text = Text;
        }
    }
}
