/*
 * Event handlers for a browser form. The paint handler draws three 20-pixel handle images on the
 * splitter and stores their rectangles in the shared LeftHandleRect, RestoreHandleRect and
 * RightHandleRect fields. The mouse handlers hit-test against those fields, so a paint must have
 * run before clicks land on the right spots. Other handlers re-run layout and resize the address
 * box on split-container events, open an output file in an external process, owner-draw list view
 * headers, confirm closing, and pass status updates to the UI thread. AddExtractedItem builds one
 * list view row from settings read by section and key.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using CefSharp;
using System.Diagnostics;
using RentaLia.Properties;


public partial class BrowserForm : Form, IContextMenuHandler
{
    /// <summary>
    /// Index 1 and index 2 each map to a resource string. Index 0, -1 (nothing selected) or any
    /// other index returns an empty string.
    /// </summary>
    private string GetSelectedModeValue()
    {
        if (this.actionComboBox.SelectedIndex == 1)
        {
            return Strings.ᙘᙇ;
        }
        if (this.actionComboBox.SelectedIndex == 2)
        {
            return Strings.ᙎᙇ;
        }
        return "";
    }
    /// <summary>
    /// The three handles are stacked at the splitter's X, each as wide as the splitter and 20
    /// pixels high, 22 pixels apart. For example, a mainSplit height of 400 gives Y values of 168,
    /// 190 and 212. Y comes from mainSplit.Height, not from the sender's height. Any drawing error
    /// is swallowed, so painting never throws.
    /// </summary>
    private void SplitContainerPaint(object sender, PaintEventArgs e)
    {
        try
        {
            SplitContainer splitContainer;
            splitContainer = sender as SplitContainer;
            // When the sender is not a SplitContainer nothing is drawn, and the rectangles keep
            // their values from the last paint.
            if (splitContainer == null)
            {
                return;
            }
            int splitterDistance;
            splitterDistance = splitContainer.SplitterDistance;
            int splitterWidth;
            splitterWidth = splitContainer.SplitterWidth;
            this.LeftHandleRect.X = splitterDistance;
            this.LeftHandleRect.Y = this.mainSplit.Height / 2 - 32;
            this.LeftHandleRect.Width = splitterWidth;
            this.LeftHandleRect.Height = 20;
            e.Graphics.DrawImage((System.Drawing.Image)Resources.SplitterRight, this.LeftHandleRect);
            this.RestoreHandleRect.X = splitterDistance;
            this.RestoreHandleRect.Y = this.LeftHandleRect.Y + 22;
            this.RestoreHandleRect.Width = splitterWidth;
            this.RestoreHandleRect.Height = 20;
            e.Graphics.DrawImage((System.Drawing.Image)Resources.restore, this.RestoreHandleRect);
            this.RightHandleRect.X = splitterDistance;
            this.RightHandleRect.Y = this.LeftHandleRect.Y + 44;
            this.RightHandleRect.Width = splitterWidth;
            this.RightHandleRect.Height = 20;
            e.Graphics.DrawImage((System.Drawing.Image)Resources.Splitter, this.RightHandleRect);
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// The hit test uses a fixed 6-pixel width and a 20-pixel height rather than the stored Width
    /// and Height, with inclusive bounds. So X through X+6 covers 7 pixels, and a splitter wider
    /// than that has a part that does not respond. Outside the handles this handler does not touch
    /// the cursor.
    /// </summary>
    private void SplitterHandleMouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (this.LeftHandleRect.X <= e.X && this.LeftHandleRect.X + 6 >= e.X && this.LeftHandleRect.Y <= e.Y && this.LeftHandleRect.Y + 20 >= e.Y)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                if (this.RightHandleRect.X <= e.X && this.RightHandleRect.X + 6 >= e.X && this.RightHandleRect.Y <= e.Y && this.RightHandleRect.Y + 20 >= e.Y)
                {
                    Cursor.Current = Cursors.Hand;
                }
                else
                {
                    if (this.RestoreHandleRect.X <= e.X && this.RestoreHandleRect.X + 6 >= e.X && this.RestoreHandleRect.Y <= e.Y && this.RestoreHandleRect.Y + 20 >= e.Y)
                    {
                        Cursor.Current = Cursors.Hand;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(Strings.ᙾᙇ + exc.Message);
        }
    }
    private void SplitterHandleMouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            // The left handle locks the splitter against user dragging and moves it to 50 pixels
            // from the left. Code can still set SplitterDistance while the splitter is fixed. If
            // the sender is not a SplitContainer the cast throws, and the catch shows the message.
            if (this.LeftHandleRect.X <= e.X && this.LeftHandleRect.X + 6 >= e.X && this.LeftHandleRect.Y <= e.Y && this.LeftHandleRect.Y + 20 >= e.Y)
            {
                ((SplitContainer)sender).IsSplitterFixed = true;
                this.mainSplit.SplitterDistance = 50;
            }
            else
            {
                if (this.RightHandleRect.X <= e.X && this.RightHandleRect.X + 6 >= e.X && this.RightHandleRect.Y <= e.Y && this.RightHandleRect.Y + 20 >= e.Y)
                {
                    ((SplitContainer)sender).IsSplitterFixed = true;
                    // The split is measured from the right edge, so a mainSplit 1000 wide puts the
                    // splitter at 950.
                    this.mainSplit.SplitterDistance = this.mainSplit.Width - 50;
                }
                else
                {
                    // The restore handle only unlocks the splitter and leaves its position where
                    // it is.
                    if (this.RestoreHandleRect.X <= e.X && this.RestoreHandleRect.X + 6 >= e.X && this.RestoreHandleRect.Y <= e.Y && this.RestoreHandleRect.Y + 20 >= e.Y)
                    {
                        ((SplitContainer)sender).IsSplitterFixed = false;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(Strings.ᙒᙇ + exc.Message);
        }
    }
    /// <summary>
    /// Regex matches are removed from the trimmed file name and a suffix is appended. The result is
    /// resolved through GetCommonDataFilePath, and the full path goes between two resource strings
    /// to form the process arguments. If no file exists there, a message is shown and no process
    /// starts.
    /// </summary>
    private void OpenOutputFile(object sender, EventArgs e)
    {
        try
        {
            Regex regex;
            regex = new Regex(Strings.ᙔᙇ);
            string outputPath;
            outputPath = GetCommonDataFilePath(regex.Replace(this.fileNameTextBox.Text.Trim(), "") + Strings.ᙖᙇ);
            if (System.IO.File.Exists(outputPath))
            {
                Process process;
                process = new Process
                {
                    StartInfo = { FileName = Strings.ᙀᙇ, Arguments = Strings.ᙚᙇ + outputPath + Strings.ᙙᙇ },
                    EnableRaisingEvents = true
                };
                process.Start();
            }
            else
            {
                MessageBox.Show(Strings.ᙞᙇ);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(Strings.ᙠᙇ + ex.Message);
        }
    }
    /// <summary>
    /// Each header cell is filled pink and gets centred, bold, 9-point text. The StringFormat and
    /// Font are created and disposed on every call.
    /// </summary>
    private void DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
        try
        {
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.Alignment = StringAlignment.Center;
                using (Font font = new Font(Strings.ᙢᙇ, 9f, System.Drawing.FontStyle.Bold))
                {
                    e.Graphics.FillRectangle(Brushes.Pink, e.Bounds);
                    e.Graphics.DrawString(e.Header.Text, font, Brushes.Black, e.Bounds, stringFormat);
                }
            }
        }
        catch (Exception)
        {
        }
    }
    private void ConfirmClose(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Closing is cancelled only when the user answers No. Yes lets the form close.
            e.Cancel = MessageBox.Show(Strings.ᙤᙇ, Strings.ᙦᙇ, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// The walk is depth-first, so child controls get the font before their parent. Each control
    /// gets a new Font that keeps its own current style. An exception ends the walk partway, and
    /// controls already visited keep the new font.
    /// </summary>
    public static void ApplyFontRecursive(Control.ControlCollection ctrls, string fontName, float fontSize)
    {
        try
        {
            foreach (Control control in ctrls)
            {
                if (control.Controls != null)
                {
                    ApplyFontRecursive(control.Controls, fontName, fontSize);
                }
                if (control != null)
                {
                    control.Font = new Font(fontName, fontSize, control.Font.Style);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(Strings.ᙨᙇ + ex.StackTrace + Strings.ᙪᙇ + ex.Source);
        }
    }
    /// <summary>
    /// Uses the same depth-first walk. TextBox, RichTextBox and ComboBox controls are raised to the
    /// top of their own parent's z-order. There is no try/catch here, so exceptions go to the
    /// caller.
    /// </summary>
    private void BringInputsToFront(Control.ControlCollection controls)
    {

        foreach (Control control in controls)
        {
            if (control.Controls != null)
            {
                BringInputsToFront(control.Controls);
            }
            if (control != null)
            {
                if (control is TextBox || control is RichTextBox || control is ComboBox)
                {
                    control.BringToFront();
                }
            }
        }
    }
    /// <summary>
    /// The file at configPath is deleted only after LoadSettings has returned, and only when the
    /// path is not empty. A null path makes File.Delete throw; that exception is swallowed, as are
    /// any load errors.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        try
        {
            this.LoadSettings();
            if (this.configPath != "")
            {
                System.IO.File.Delete(this.configPath);
            }
        }
        catch
        {
        }
    }
    private void OnMainSplitResize(object sender, EventArgs e)
    {
        try
        {
            // Layout runs first, then the split container's layout pass, and only then is the
            // address box sized to the result.
            this.LayoutControls();
            this.mainSplit.PerformLayout();
            this.ResizeAddressBox();
        }
        catch
        {
        }
    }
    private void OnSplitterMoved(object sender, SplitterEventArgs e)
    {
        try
        {
            // Once the drag ends, a layout pass runs before the address box is resized. While
            // dragging, only the address box is resized.
            this.mainSplit.PerformLayout();
            this.ResizeAddressBox();
        }
        catch
        {
        }
    }
    private void OnSplitterMoving(object sender, SplitterCancelEventArgs e)
    {
        try
        {
            this.ResizeAddressBox();
        }
        catch
        {
        }
    }
    /// <summary>
    /// The requested state travels in a StatusVisibility object that Invoke runs synchronously on
    /// the UI thread. If Invoke throws, for example on a form without a handle, the update is
    /// silently dropped.
    /// </summary>
    private void SetStatusVisible(bool visible = true)
    {
        StatusVisibility state = new StatusVisibility();
        state.IsVisible = visible;
        state.Owner = this;
        try
        {
            this.Invoke(new MethodInvoker(state.ApplyVisibility));
        }
        catch { }
    }
    /// <summary>
    /// Works like SetStatusVisible: the text travels in a StatusTextSetter object, and a failed
    /// Invoke drops the update.
    /// </summary>
    public void SetStatusText(string text)
    {
        StatusTextSetter setter = new StatusTextSetter();
        setter.Owner = this;
        setter.Text = text;
        try
        {
            this.Invoke(new MethodInvoker(setter.SetStatusText));
        }
        catch { }
    }
    private void LayoutFooterLabel(object sender, EventArgs e)
    {
        try
        {
            if (this.delayLabel != null)
            {
                // The label is made as wide as its parent, so the centring formula always gives
                // Left = 0. Top puts its bottom edge on the parent's bottom; a parent 300 high
                // with a label 20 high gives Top = 280. A label without a parent throws, and that
                // exception is caught.
                this.delayLabel.Width = this.delayLabel.Parent.Width;
                this.delayLabel.Left = (this.delayLabel.Parent.Width - this.delayLabel.Width) / 2;
                this.delayLabel.Top = this.delayLabel.Parent.Height - this.delayLabel.Height;
            }
        }
        catch
        {
        }
    }
    private void OnContentPanelSizeChanged(object sender, EventArgs e)
    {
        try
        {
            this.ResizeAddressBox();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Returns the trimmed address box text, or an empty string if reading it throws.
    /// </summary>
    public string GetSearchText()
    {
        try
        {
            return this.addressBox.Text.Trim();
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// The new row starts with name as its text and gets one empty subitem per column, so it has
    /// Columns.Count + 1 subitems and every column index is valid. Cells are then filled by column
    /// key. If a key matches no column, the indexer returns null and the resulting exception ends
    /// filling, leaving the rest of that row empty.
    /// </summary>
    private void AddExtractedItem(string section, string name, ListView listView)
    {
        try
        {
            ListViewItem listViewItem;
            listViewItem = listView.Items.Add(name);
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                listViewItem.SubItems.Add("");
            }
            string key;
            key = name.Trim();
            // Each setting is read under the key name + suffix, using the section, a fallback, a
            // limit of 10000 and configPath. The value is trimmed before use.
            Func<string, string, string> read = (suffix, fallback) => _parent.ReadSetting(section, key + suffix, fallback, 10000, this.configPath).Trim();
            Action<string, string> setColumn = (column, value) =>
            {
                listViewItem.SubItems[listView.Columns[column].Index].Text = value;
            };

            setColumn(Strings.ᙬᙇ, name);
            setColumn(Strings.ajl, read("", ""));
            // After trimming, an exact "1" adds the key and its base value to Instance.dataModel.
            // Any other value skips this.
            if (read(Strings.ᙰᙇ, "") == "1")
            {
                Instance.dataModel.AddFieldItem(key, read("", ""));
            }
            setColumn(Strings.ᙲᙇ, read(Strings.ᝂᙇ, ""));
            setColumn(Strings.ᝄᙇ, read(Strings.ᝆᙇ, ""));
            // This column is filled only for the grid-columns list view.
            if (listView == this.listViewGridColumns)
            {
                setColumn(Strings.ᝈᙇ, read(Strings.ᝊᙇ, ""));
            }
            setColumn(Strings.ajn, read(Strings.ᝎᙇ, ""));
            // An item with no stored value for this key reads type 0.
            setColumn(Strings.ajo, GetSelectValueType(Convert.ToInt32(read(Strings.ajq, "0"))));
            // A non-numeric type value makes Convert.ToInt32 throw above. In that case this cell
            // and every cell after it stay empty.
            setColumn(Strings.ajs, read(Strings.aju, ""));
            setColumn(Strings.ᝀᙇ, read(Strings.ajx, ""));
            setColumn(Strings.ajz, read(Strings.akb, ""));
            setColumn(Strings.ᝠᙇ, read(Strings.ᝢᙇ, ""));
            setColumn(Strings.ᝤᙇ, read(Strings.ᝦᙇ, ""));
            setColumn(Strings.ᝨᙇ, read(Strings.ᝪᙇ, ""));
            setColumn(Strings.ᝬᙇ, read(Strings.ᝮᙇ, ""));
            setColumn(Strings.ᝰᙇ, read(Strings.akf, ""));
            setColumn(Strings.គᙇ, read(Strings.ងᙇ, ""));
            setColumn(Strings.ឆᙇ, read(Strings.ឈᙇ, Strings.ដᙇ));
            setColumn(Strings.មᙇ, read(Strings.ណᙇ, Strings.akg));
            setColumn(Strings.ធᙇ, read(Strings.បᙇ, ""));
            setColumn(Strings.ពᙇ, read(Strings.កᙇ, Strings.រᙇ));
            // Only when the setting read here contains a given resource string are the detailed
            // columns filled, with fallbacks such as "0" to "7" when a value is missing. Otherwise
            // they are blanked below.
            if (read(Strings.យᙇ, Strings.ឞᙇ).Contains(Strings.ហᙇ))
            {
                setColumn(Strings.អᙇ, read(Strings.ឤᙇ, "0"));
                setColumn(Strings.ឦᙇ, read(Strings.ឨᙇ, ""));
                setColumn(Strings.ឪᙇ, read(Strings.ឬᙇ, "0"));
                setColumn(Strings.ឮᙇ, read(Strings.ឰᙇ, "1"));
                setColumn(Strings.ឲᙇ, read(Strings.akj, ""));
                setColumn(Strings.akl, read(Strings.akn, ""));
                setColumn(Strings.akp, read(Strings.akr, Strings.akt));
                setColumn(Strings.akv, read(Strings.akx, "2"));
                setColumn(Strings.akz, read(Strings.alb, ""));
                setColumn(Strings.alc, read(Strings.ale, ""));
                setColumn(Strings.alg, read(Strings.ali, "3"));
                setColumn(Strings.alk, read(Strings.alm, ""));
                setColumn(Strings.alo, read(Strings.alq, ""));
                setColumn(Strings.als, read(Strings.alu, ""));
                setColumn(Strings.alw, read(Strings.aly, Strings.ama));
                setColumn(Strings.amc, read(Strings.amd, "4"));
                setColumn(Strings.amf, read(Strings.amh, ""));
                setColumn(Strings.amj, read(Strings.aml, "5"));
                setColumn(Strings.amn, read(Strings.amp, ""));
                setColumn(Strings.amr, read(Strings.ᠾᙇ, "6"));
                setColumn(Strings.amu, read(Strings.amw, ""));
                setColumn(Strings.amy, read(Strings.amz, ""));
                setColumn(Strings.anb, read(Strings.ane, "7"));
                setColumn(Strings.ang, read(Strings.ᠠᙇ, ""));
                setColumn(Strings.ᠢᙇ, read(Strings.ᠤᙇ, ""));
                // This cell gets a value only on the non-extraction list and only for one of two
                // section names. In every other case it stays empty.
                if (listView == this.listViewNonExtractionItems)
                {
                    setColumn(Strings.ᠦᙇ, section == Strings.ᠨᙇ || section == Strings.ᠪᙇ ? read(Strings.ᠬᙇ, "") : "");
                }
                // On the next-page list this cell is filled only for one section name.
                if (listView == this.listViewNextPageItems)
                {
                    setColumn(Strings.ᠮᙇ, section == Strings.ᠰᙇ ? read(Strings.ᠲᙇ, "") : "");
                }
                setColumn(Strings.ᡂᙇ, read(Strings.ᡄᙇ, ""));
                setColumn(Strings.ᡆᙇ, read(Strings.ᡈᙇ, ""));
            }
            else
            {
                // Every cell of the new row is already empty, so writing these again changes
                // nothing.
                string[] emptyColumns =
                {
                    Strings.ᡊᙇ, Strings.ᡘᙇ, Strings.ᡎᙇ, Strings.anh, Strings.ᡒᙇ, Strings.ᡔᙇ, Strings.ᡖᙇ, Strings.ᡀᙇ, Strings.ᡚᙇ, Strings.ᡙᙇ,
                    Strings.ᡞᙇ, Strings.ᡠᙇ, Strings.ᡢᙇ, Strings.ᡤᙇ, Strings.ᡦᙇ, Strings.ᡨᙇ, Strings.ᡪᙇ, Strings.ᡬᙇ, Strings.ᡮᙇ, Strings.ᡰᙇ,
                    Strings.ᡲᙇ, Strings.ᢂᙇ, Strings.ᢄᙇ, Strings.anj, Strings.ᢈᙇ
                };
                foreach (string column in emptyColumns)
                {
                    setColumn(column, "");
                }
                // The same section-based cells as in the other branch are still filled here, so
                // they do not depend on the containment test.
                if (listView == this.listViewNonExtractionItems)
                {
                    setColumn(Strings.ᢊᙇ, section == Strings.ᢘᙇ || section == Strings.ᢎᙇ ? read(Strings.ᢾᙇ, "") : "");
                }
                if (listView == this.listViewNextPageItems)
                {
                    setColumn(Strings.ᢒᙇ, section == Strings.ᢔᙇ ? read(Strings.ᢖᙇ, "") : "");
                }
                // The last two columns are left blank in this branch.
                setColumn(Strings.ᢀᙇ, "");
                setColumn(Strings.ᢚᙇ, "");
            }
        }
        catch { }
    }
}
