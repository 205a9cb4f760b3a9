using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using CefSharp;
using System.Diagnostics;
using RentaLia.Properties;
using ᙵ = Strings;


public partial class BrowserForm : Form, IContextMenuHandler
{
    private string GetSelectedModeValue()
    {
        if (this.actionComboBox.SelectedIndex == 1)
        {
            return ᙵ.ᙘᙇ;
        }
        if (this.actionComboBox.SelectedIndex == 2)
        {
            return ᙵ.ᙎᙇ;
        }
        return "";
    }
    private void SplitContainerPaint(object sender, PaintEventArgs e)
    {
        try
        {
            SplitContainer splitContainer;
            splitContainer = sender as SplitContainer;
            if (splitContainer == null)
            {
                return;
            }
            int splitterDistance;
            splitterDistance = splitContainer.SplitterDistance;
            int splitterWidth;
            splitterWidth = splitContainer.SplitterWidth;
            this.LeftHandleRect.X = splitterDistance;
            // The three 20-pixel buttons are stacked 22 pixels apart, so the block starts 32
            // pixels above the vertical middle of the splitter. For a height of 400 the top button
            // sits at Y=168, the restore button at 190 and the right button at 212.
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
    private void SplitterHandleMouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            // Hit-testing uses a fixed 6-pixel width and 20-pixel height, not the stored rectangle
            // sizes, so the clickable area only matches the drawn button when the splitter is 6
            // pixels wide.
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
            MessageBox.Show(ᙵ.ᙾᙇ + exc.Message);
        }
    }
    private void SplitterHandleMouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            // Collapsing fixes the splitter so it can't be dragged away from the 50-pixel
            // position; only the restore button clears that lock again.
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
                    // The distance is measured from the left edge, so Width - 50 leaves a 50-pixel
                    // right panel. On a container this narrow SplitterDistance can throw, and the
                    // error shows in the message box.
                    this.mainSplit.SplitterDistance = this.mainSplit.Width - 50;
                }
                else
                {
                    if (this.RestoreHandleRect.X <= e.X && this.RestoreHandleRect.X + 6 >= e.X && this.RestoreHandleRect.Y <= e.Y && this.RestoreHandleRect.Y + 20 >= e.Y)
                    {
                        ((SplitContainer)sender).IsSplitterFixed = false;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(ᙵ.ᙒᙇ + exc.Message);
        }
    }
    private void OpenOutputFile(object sender, EventArgs e)
    {
        try
        {
            Regex regex;
            regex = new Regex(ᙵ.ᙔᙇ);
            string outputPath;
            // The regex strips characters from the typed name before the extension is added, so
            // the opened path can differ from the raw text.
            outputPath = GetCommonDataFilePath(regex.Replace(this.fileNameTextBox.Text.Trim(), "") + ᙵ.ᙖᙇ);
            if (System.IO.File.Exists(outputPath))
            {
                Process process;
                process = new Process
                {
                    StartInfo = { FileName = ᙵ.ᙀᙇ, Arguments = ᙵ.ᙚᙇ + outputPath + ᙵ.ᙙᙇ },
                    EnableRaisingEvents = true
                };
                process.Start();
            }
            else
            {
                MessageBox.Show(ᙵ.ᙞᙇ);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ᙵ.ᙠᙇ + ex.Message);
        }
    }
    private void DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
        try
        {
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.Alignment = StringAlignment.Center;
                using (Font font = new Font(ᙵ.ᙢᙇ, 9f, System.Drawing.FontStyle.Bold))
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
            // Answering No cancels the close; any other result lets the form close.
            e.Cancel = MessageBox.Show(ᙵ.ᙤᙇ, ᙵ.ᙦᙇ, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    public static void ApplyFontRecursive(Control.ControlCollection ctrls, string fontName, float fontSize)
    {
        try
        {
            foreach (Control control in ctrls)
            {
                // Children are visited before their parent is reassigned, and each control keeps
                // its own style while taking the shared name and size.
                if (control.Controls != null)
                {
                    ApplyFontRecursive(control.Controls, fontName, fontSize);
                }
                if (control != null)
                {
                    // A new Font is built for every control. An exception stops the walk partway,
                    // so earlier controls keep the new font while later ones keep the old.
                    control.Font = new Font(fontName, fontSize, control.Font.Style);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ᙵ.ᙨᙇ + ex.StackTrace + ᙵ.ᙪᙇ + ex.Source);
        }
    }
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
    private void DeleteTempFile(object sender, EventArgs e)
    {
        try
        {
            // Settings are loaded before the file is deleted, so the data has already been read by
            // the time it is removed.
            this.LoadSettings();
            // An empty path means no configuration file was set, so there is nothing to delete.
            if (this.configPath != "")
            {
                System.IO.File.Delete(this.configPath);
            }
        }
        catch
        {
        }
    }
    private void OnFormLoad(object sender, EventArgs e)
    {
        try
        {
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
    private void SetStatusVisible(bool visible = true)
    {
        FindBarVisibility state;
        state = new FindBarVisibility();
        state.IsVisible = visible;
        state.Owner = this;
        try
        {
            // Invoke runs the visibility change on the UI thread, so this can be called from
            // browser callback threads. Failures, such as calling before the handle exists, are
            // swallowed.
            this.Invoke(new MethodInvoker(state.ApplyVisibility));
        }
        catch { }
    }
    public void SetStatusText(string text)
    {
        FindBarTextSetter setter;
        setter = new FindBarTextSetter();
        setter.Owner = this;
        setter.Text = text;
        try
        {
            this.Invoke(new MethodInvoker(setter.SetFindBarText));
        }
        catch { }
    }
    private void LayoutFooterLabel(object sender, EventArgs e)
    {
        try
        {
            if (this.delayLabel != null)
            {
                this.delayLabel.Width = this.delayLabel.Parent.Width;
                // Since the width was just set to the parent's width, this always comes out to
                // zero.
                this.delayLabel.Left = (this.delayLabel.Parent.Width - this.delayLabel.Width) / 2;
                // This pins the label to the bottom edge of its parent.
                this.delayLabel.Top = this.delayLabel.Parent.Height - this.delayLabel.Height;
            }
        }
        catch
        {
        }
    }
    private void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            this.ResizeAddressBox();
        }
        catch
        {
        }
    }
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
    private void AddExtractedItem(string section, string name, ListView listView)
    {
        try
        {
            ListViewItem listViewItem;
            // Add grows the row's SubItems beyond the item text, so every column index is
            // addressable before any column is written; indexing a missing subitem would throw and
            // abandon the rest of the row.
            listViewItem = listView.Items.Add(name);
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                listViewItem.SubItems.Add("");
            }
            string key;
            key = name.Trim();
            // Every value is looked up under the trimmed item name plus a suffix within the given
            // section, with a 10000-character read limit, and is trimmed; a missing key yields the
            // fallback.
            Func<string, string, string> read = (suffix, fallback) => _parent.ReadSetting(section, key + suffix, fallback, 10000, this.configPath).Trim();
            Action<string, string> setColumn = (column, value) =>
            {
                // Columns are addressed by key, so a key absent from this list view throws, and
                // the outer catch leaves the row added but only partly filled.
                listViewItem.SubItems[listView.Columns[column].Index].Text = value;
            };

            setColumn(ᙵ.ᙬᙇ, name);
            setColumn(ᙵ.ajl, read("", ""));
            // Only a stored value of exactly "1" registers the field in the data model; any other
            // value, including an empty one, skips it.
            if (read(ᙵ.ᙰᙇ, "") == "1")
            {
                Instance.dataModel.AddFieldItem(key, read("", ""));
            }
            setColumn(ᙵ.ᙲᙇ, read(ᙵ.ᝂᙇ, ""));
            setColumn(ᙵ.ᝄᙇ, read(ᙵ.ᝆᙇ, ""));
            if (listView == this.listViewGridColumns)
            {
                setColumn(ᙵ.ᝈᙇ, read(ᙵ.ᝊᙇ, ""));
            }
            setColumn(ᙵ.ajn, read(ᙵ.ᝎᙇ, ""));
            // An item with no stored value for this key reads type 0.
            setColumn(ᙵ.ajo, GetSelectValueType(Convert.ToInt32(read(ᙵ.ajq, "0"))));
            setColumn(ᙵ.ajs, read(ᙵ.aju, ""));
            setColumn(ᙵ.ᝀᙇ, read(ᙵ.ajx, ""));
            setColumn(ᙵ.ajz, read(ᙵ.akb, ""));
            setColumn(ᙵ.ᝠᙇ, read(ᙵ.ᝢᙇ, ""));
            setColumn(ᙵ.ᝤᙇ, read(ᙵ.ᝦᙇ, ""));
            setColumn(ᙵ.ᝨᙇ, read(ᙵ.ᝪᙇ, ""));
            setColumn(ᙵ.ᝬᙇ, read(ᙵ.ᝮᙇ, ""));
            setColumn(ᙵ.ᝰᙇ, read(ᙵ.akf, ""));
            setColumn(ᙵ.គᙇ, read(ᙵ.ងᙇ, ""));
            setColumn(ᙵ.ឆᙇ, read(ᙵ.ឈᙇ, ᙵ.ដᙇ));
            setColumn(ᙵ.មᙇ, read(ᙵ.ណᙇ, ᙵ.akg));
            setColumn(ᙵ.ធᙇ, read(ᙵ.បᙇ, ""));
            setColumn(ᙵ.ពᙇ, read(ᙵ.កᙇ, ᙵ.រᙇ));
            // When the stored value lacks this marker, the detail columns below stay blank instead
            // of being read.
            if (read(ᙵ.យᙇ, ᙵ.ឞᙇ).Contains(ᙵ.ហᙇ))
            {
                setColumn(ᙵ.អᙇ, read(ᙵ.ឤᙇ, "0"));
                setColumn(ᙵ.ឦᙇ, read(ᙵ.ឨᙇ, ""));
                setColumn(ᙵ.ឪᙇ, read(ᙵ.ឬᙇ, "0"));
                setColumn(ᙵ.ឮᙇ, read(ᙵ.ឰᙇ, "1"));
                setColumn(ᙵ.ឲᙇ, read(ᙵ.akj, ""));
                setColumn(ᙵ.akl, read(ᙵ.akn, ""));
                setColumn(ᙵ.akp, read(ᙵ.akr, ᙵ.akt));
                setColumn(ᙵ.akv, read(ᙵ.akx, "2"));
                setColumn(ᙵ.akz, read(ᙵ.alb, ""));
                setColumn(ᙵ.alc, read(ᙵ.ale, ""));
                setColumn(ᙵ.alg, read(ᙵ.ali, "3"));
                setColumn(ᙵ.alk, read(ᙵ.alm, ""));
                setColumn(ᙵ.alo, read(ᙵ.alq, ""));
                setColumn(ᙵ.als, read(ᙵ.alu, ""));
                setColumn(ᙵ.alw, read(ᙵ.aly, ᙵ.ama));
                setColumn(ᙵ.amc, read(ᙵ.amd, "4"));
                setColumn(ᙵ.amf, read(ᙵ.amh, ""));
                setColumn(ᙵ.amj, read(ᙵ.aml, "5"));
                setColumn(ᙵ.amn, read(ᙵ.amp, ""));
                setColumn(ᙵ.amr, read(ᙵ.ᠾᙇ, "6"));
                setColumn(ᙵ.amu, read(ᙵ.amw, ""));
                setColumn(ᙵ.amy, read(ᙵ.amz, ""));
                setColumn(ᙵ.anb, read(ᙵ.ane, "7"));
                setColumn(ᙵ.ang, read(ᙵ.ᠠᙇ, ""));
                setColumn(ᙵ.ᠢᙇ, read(ᙵ.ᠤᙇ, ""));
                if (listView == this.listViewNonExtractionItems)
                {
                    // These columns are read only for this list view and only for the listed
                    // sections; otherwise they are set to an empty string.
                    setColumn(ᙵ.ᠦᙇ, section == ᙵ.ᠨᙇ || section == ᙵ.ᠪᙇ ? read(ᙵ.ᠬᙇ, "") : "");
                }
                if (listView == this.listViewNextPageItems)
                {
                    setColumn(ᙵ.ᠮᙇ, section == ᙵ.ᠰᙇ ? read(ᙵ.ᠲᙇ, "") : "");
                }
                setColumn(ᙵ.ᡂᙇ, read(ᙵ.ᡄᙇ, ""));
                setColumn(ᙵ.ᡆᙇ, read(ᙵ.ᡈᙇ, ""));
            }
            else
            {
                // The blank branch still has to write each of these columns explicitly, since the
                // row was created with empty subitems and other columns follow.
                string[] emptyColumns =
                {
                    ᙵ.ᡊᙇ, ᙵ.ᡘᙇ, ᙵ.ᡎᙇ, ᙵ.anh, ᙵ.ᡒᙇ, ᙵ.ᡔᙇ, ᙵ.ᡖᙇ, ᙵ.ᡀᙇ, ᙵ.ᡚᙇ, ᙵ.ᡙᙇ,
                    ᙵ.ᡞᙇ, ᙵ.ᡠᙇ, ᙵ.ᡢᙇ, ᙵ.ᡤᙇ, ᙵ.ᡦᙇ, ᙵ.ᡨᙇ, ᙵ.ᡪᙇ, ᙵ.ᡬᙇ, ᙵ.ᡮᙇ, ᙵ.ᡰᙇ,
                    ᙵ.ᡲᙇ, ᙵ.ᢂᙇ, ᙵ.ᢄᙇ, ᙵ.anj, ᙵ.ᢈᙇ
                };
                foreach (string column in emptyColumns)
                {
                    setColumn(column, "");
                }
                if (listView == this.listViewNonExtractionItems)
                {
                    setColumn(ᙵ.ᢊᙇ, section == ᙵ.ᢘᙇ || section == ᙵ.ᢎᙇ ? read(ᙵ.ᢾᙇ, "") : "");
                }
                if (listView == this.listViewNextPageItems)
                {
                    setColumn(ᙵ.ᢒᙇ, section == ᙵ.ᢔᙇ ? read(ᙵ.ᢖᙇ, "") : "");
                }
                setColumn(ᙵ.ᢀᙇ, "");
                setColumn(ᙵ.ᢚᙇ, "");
            }
        }
        catch { }
    }
}
