/*
 * Builds the browser form around an extraction engine. The constructor creates the controls and
 * the browser, adds a hidden XpathExtractorControl, and gives each of three list views 47 columns
 * of their own. It also fills the action, page-size and locale choices, the last partly from a
 * text file in the common application data folder. One context menu serves all three lists: it is
 * rebuilt every time it opens, and its move handlers find the right-clicked list through the
 * menu's SourceControl. FindSubItemText maps the first-column text of a row in the non-extraction
 * list to the text of one named column.
 */
using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Management;

using System.Windows.Forms;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using Properties = RentaLia.Properties;

    public partial class BrowserForm : Form, IContextMenuHandler
    {
        private readonly object syncLock = new object();
        /// <summary>
        /// These string fields start as "" rather than null, so string operations on them succeed
        /// before any other value is stored.
        /// </summary>
        private string pageSource = "";
        /// <summary>
        /// Created with the form, so the field is never null, even before anything has been loaded
        /// into it.
        /// </summary>
        private HtmlDocument htmlDocument = new HtmlDocument();
        private string configPath = "";
        private string searchText = "";
        private string selectedSecond = "";
        private string outputText = "";

        /// <summary>
        /// The whole body sits in one try block, so a null engine or any failed step only produces
        /// the message box, and the form is left set up up to that step.
        /// </summary>
        public BrowserForm(ExtractionEngine engine, string projectFile = "")
        {
            try
            {
                // Runs before any control is touched, because the groups, list views and combo
                // boxes used below must already exist.
                InitializeComponent();
                // This runs before InitializeBrowser and before the parent is stored, so the engine
                // must already be usable while the form is still being built.
                projects = engine.GetProjects();
                // HelpRequested is raised when the user asks for help, for example with F1, while
                // the form has focus.
                HelpRequested += OnHelpRequested;
                // An omitted projectFile is stored as is, so configPath stays "" when no project
                // file was given.
                configPath = projectFile;
                injectThread = null;
                // A static flag keeps its value across forms, so it is reset here to give each new
                // form a false starting value.
                FrameScripts._bCodeInjected = false;
                // Instance always ends up pointing at the newest form whose constructor got this
                // far, replacing any earlier one.
                Instance = this;
                // _parent is stored before InitializeBrowser runs, so the engine is already
                // reachable through the form during browser setup.
                _parent = engine;
                InitializeBrowser();

                # region Fite-fill parents

                // Fill docking makes each group take all the space of its container and each list
                // all the space of its group, so they resize along with the form.
                GridColumnsGroup.Dock = DockStyle.Fill;
                NextPageGroup.Dock = DockStyle.Fill;
                NonExtractionGroup.Dock = DockStyle.Fill;
                ResultsGroup.Dock = DockStyle.Fill;
                listViewNextPageItems.Dock = DockStyle.Fill;
                listViewNonExtractionItems.Dock = DockStyle.Fill;
                listViewGridColumns.Dock = DockStyle.Fill;

                #endregion

                dataModel = new XpathExtractorControl(this);
                Controls.Add(dataModel);
                // The editor is moved to the front of the z-order and then hidden, so setting
                // Visible to true later shows it above the other controls.
                dataModel.Visible = true;
                dataModel.BringToFront();
                dataModel.Visible = false;

                #region List view columns

                // Every header is 100 pixels wide; Text is the caption the user sees, and Name is
                // the key that Columns[string] lookups, such as the one in FindSubItemText, match.
                ColumnHeader column1 = new ColumnHeader {Text = Strings.iq, Width = 100, Name = Strings.it };
                ColumnHeader column2 = new ColumnHeader {Text = Strings.iv, Width = 100, Name = Strings.iw};
                ColumnHeader column3 = new ColumnHeader {Text = Strings.iy, Width = 100, Name = Strings.ja};
                ColumnHeader column4 = new ColumnHeader {Text = Strings.jc, Width = 100, Name = Strings.je};
                ColumnHeader column5 = new ColumnHeader {Text = Strings.jg, Width = 100, Name = Strings.ji};
                ColumnHeader column6 = new ColumnHeader {Text = Strings.jk, Width = 100, Name = Strings.ᠾᙂ};
                ColumnHeader column7 = new ColumnHeader {Text = Strings.jn, Width = 100, Name = Strings.jp};
                ColumnHeader column8 = new ColumnHeader {Text = Strings.jr, Width = 100, Name = Strings.jt};
                ColumnHeader column9 = new ColumnHeader {Text = Strings.jv, Width = 100, Name = Strings.jx};
                ColumnHeader column10 = new ColumnHeader {Text = Strings.jz, Width = 100, Name = Strings.ᠠᙂ};
                ColumnHeader column11 = new ColumnHeader {Text = Strings.ᠢᙂ, Width = 100, Name = Strings.ᠤᙂ};
                ColumnHeader column12 = new ColumnHeader {Text = Strings.ᠦᙂ,  Width = 100, Name = Strings.ᠨᙂ };
                ColumnHeader column13 = new ColumnHeader {Text = Strings.ᠪᙂ, Width = 100, Name = Strings.ᠬᙂ };
                ColumnHeader column14 = new ColumnHeader {Text = Strings.ᠮᙂ, Width = 100, Name = Strings.ᠰᙂ };
                ColumnHeader column15 = new ColumnHeader {Text = Strings.ᠲᙂ, Width = 100, Name = Strings.ᡂᙂ };
                ColumnHeader column16 = new ColumnHeader {Text = Strings.ᡄᙂ, Width = 100, Name = Strings.ᡆᙂ };
                ColumnHeader column17 = new ColumnHeader {Text = Strings.ᡈᙂ, Width = 100, Name = Strings.ᡊᙂ };
                ColumnHeader column18 = new ColumnHeader {Text = Strings.ᡘᙂ, Width = 100, Name = Strings.ᡎᙂ };
                ColumnHeader column19 = new ColumnHeader {Text = Strings.ka, Width = 100, Name = Strings.ᡒᙂ };
                ColumnHeader column20 = new ColumnHeader {Text = Strings.ᡔᙂ, Width = 100, Name = Strings.ᡖᙂ };
                ColumnHeader column21 = new ColumnHeader {Text = Strings.ᡀᙂ, Width = 100, Name = Strings.ᡚᙂ };
                ColumnHeader column22 = new ColumnHeader {Text = Strings.ᡙᙂ, Width = 100, Name = Strings.ᡞᙂ };
                ColumnHeader column23 = new ColumnHeader {Text = Strings.ᡠᙂ, Width = 100, Name = Strings.ᡢᙂ };
                ColumnHeader column24 = new ColumnHeader {Text = Strings.ᡤᙂ, Width = 100, Name = Strings.ᡦᙂ };
                ColumnHeader column25 = new ColumnHeader {Text = Strings.ᡨᙂ, Width = 100, Name = Strings.ᡪᙂ };
                ColumnHeader column26 = new ColumnHeader {Text = Strings.ᡬᙂ, Width = 100, Name = Strings.ᡮᙂ };
                ColumnHeader column27 = new ColumnHeader {Text = Strings.ᡰᙂ, Width = 100, Name = Strings.ᡲᙂ };
                ColumnHeader column28 = new ColumnHeader {Text = Strings.ᢂᙂ, Width = 100, Name = Strings.ᢄᙂ };
                ColumnHeader column29 = new ColumnHeader {Text = Strings.kc, Width = 100, Name = Strings.ᢈᙂ };
                ColumnHeader column30 = new ColumnHeader {Text = Strings.ᢊᙂ, Width = 100, Name = Strings.ᢘᙂ };
                ColumnHeader column31 = new ColumnHeader {Text = Strings.ᢎᙂ, Width = 100, Name = Strings.ᢾᙂ };
                ColumnHeader column32 = new ColumnHeader {Text = Strings.ᢒᙂ, Width = 100, Name = Strings.ᢔᙂ };
                ColumnHeader column33 = new ColumnHeader {Text = Strings.ᢖᙂ, Width = 100, Name = Strings.ᢀᙂ };
                ColumnHeader column34 = new ColumnHeader {Text = Strings.ᢚᙂ, Width = 100, Name = Strings.ᢙᙂ };
                ColumnHeader column35 = new ColumnHeader {Text = Strings.ᢞᙂ, Width = 100, Name = Strings.ᢠᙂ };
                ColumnHeader column36 = new ColumnHeader {Text = Strings.ᢢᙂ, Width = 100, Name = Strings.ᢤᙂ };
                ColumnHeader column37 = new ColumnHeader {Text = Strings.ᢦᙂ, Width = 100, Name = Strings.ᢨᙂ };
                ColumnHeader column38 = new ColumnHeader {Text = Strings.ᢪᙂ, Width = 100, Name = Strings.kg };
                ColumnHeader column39 = new ColumnHeader {Text = Strings.ki, Width = 100, Name = Strings.ᢰᙂ };
                ColumnHeader column40 = new ColumnHeader {Text = Strings.ᢲᙂ, Width = 100, Name = Strings.ᣂᙂ };
                ColumnHeader column41 = new ColumnHeader {Text = Strings.ᣄᙂ, Width = 100, Name = Strings.ᣆᙂ };
                ColumnHeader column42 = new ColumnHeader {Text = Strings.ᣈᙂ, Width = 100, Name = Strings.ᣊᙂ };
                ColumnHeader column43 = new ColumnHeader {Text = Strings.ᣘᙂ, Width = 100, Name = Strings.ᣎᙂ };
                ColumnHeader column44 = new ColumnHeader {Text = Strings.kj, Width = 100, Name = Strings.ᣒᙂ };
                ColumnHeader column45 = new ColumnHeader {Text = Strings.ᣔᙂ, Width = 100, Name = Strings.ᣖᙂ };
                ColumnHeader column46 = new ColumnHeader {Text = Strings.ᣀᙂ, Width = 100, Name = Strings.ᣚᙂ };
                ColumnHeader column47 = new ColumnHeader {Text = Strings.ᣙᙂ, Width = 100, Name = Strings.ᣞᙂ };

                // AddRange keeps array order, so the display order and index order come from this
                // array rather than from the numbering: all 47 headers, with column18 and column19
                // moved to the end.
                listViewGridColumns.Columns.AddRange(new[]
                {
                    column1, column2, column3, column4, column5, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15, column16, column17, column20, column21, column22, column23, column24, column25, column26, column27, column28, column29, column30, column31, column32, column33, column34, column35, column36, column37, column38, column39, column40, column41, column42, column43, column44, column45, column46, column47, column18, column19
                });

                # region List view display settings

                // Details view is the only view that shows column headers and subitems, and
                // GridLines and FullRowSelect take effect only in that view.
                listViewGridColumns.Scrollable = true;
                listViewGridColumns.View = View.Details;
                listViewGridColumns.GridLines = true;
                listViewGridColumns.FullRowSelect = true;
                
                #endregion

                # endregion

                #region Non extraction list view columns

                // The same local variables are reused, but each now holds a new ColumnHeader, so
                // this list gets its own headers and the grid list keeps the ones it was given.
                column1 = new ColumnHeader {Text = Strings.ᣠᙂ, Width = 100, Name = Strings.ᣢᙂ };
                column2 = new ColumnHeader {Text = Strings.ᣤᙂ, Width = 100, Name = Strings.ᣦᙂ};
                column3 = new ColumnHeader {Text = Strings.ᣨᙂ, Width = 100, Name = Strings.ᣪᙂ};
                column4 = new ColumnHeader {Text = Strings.ᣬᙂ, Width = 100, Name = Strings.ᣮᙂ};
                // column5 is neither reassigned nor added below, so this list's 47 columns come
                // from variables 1 to 4, 6 to 47 and the new column48.
                column6 = new ColumnHeader {Text = Strings.ᣰᙂ, Width = 100, Name = Strings.ᣲᙂ};
                column7 = new ColumnHeader {Text = Strings.ᤂᙂ, Width = 100, Name = Strings.ᤄᙂ};
                column8 = new ColumnHeader {Text = Strings.ᤆᙂ, Width = 100, Name = Strings.ᤈᙂ};
                column9 = new ColumnHeader {Text = Strings.ᤊᙂ, Width = 100, Name = Strings.ᤘᙂ};
                column10 = new ColumnHeader {Text = Strings.ᤎᙂ, Width = 100, Name = Strings.kl};
                column11 = new ColumnHeader {Text = Strings.ᤒᙂ, Width = 100, Name = Strings.ᤔᙂ };
                column12 = new ColumnHeader {Text = Strings.ᤖᙂ, Width = 100, Name = Strings.ᤀᙂ };
                column13 = new ColumnHeader {Text = Strings.ᤚᙂ, Width = 100, Name = Strings.ᤙᙂ };
                column14 = new ColumnHeader {Text = Strings.ᤞᙂ, Width = 100, Name = Strings.kp };
                column15 = new ColumnHeader {Text = Strings.kr, Width = 100, Name = Strings.kt };
                column16 = new ColumnHeader {Text = Strings.kv, Width = 100, Name = Strings.kx };
                column18 = new ColumnHeader {Text = Strings.kz, Width = 100, Name = Strings.lb };
                column19 = new ColumnHeader {Text = Strings.ld, Width = 100, Name = Strings.lf };
                column20 = new ColumnHeader {Text = Strings.lh, Width = 100, Name = Strings.lj };
                column21 = new ColumnHeader {Text = Strings.ll, Width = 100, Name = Strings.ln };
                column22 = new ColumnHeader {Text = Strings.lp, Width = 100, Name = Strings.lr };
                column23 = new ColumnHeader {Text = Strings.ᥘᙂ, Width = 100, Name = Strings.lu };
                column24 = new ColumnHeader {Text = Strings.lv, Width = 100, Name = Strings.ᥒᙂ };
                column25 = new ColumnHeader {Text = Strings.ᥔᙂ, Width = 100, Name = Strings.ᥖᙂ };
                column26 = new ColumnHeader {Text = Strings.lw, Width = 100, Name = Strings.ᥚᙂ };
                column27 = new ColumnHeader {Text = Strings.ᥙᙂ, Width = 100, Name = Strings.ᥞᙂ };
                column28 = new ColumnHeader {Text = Strings.ᥠᙂ, Width = 100, Name = Strings.ᥢᙂ };
                column29 = new ColumnHeader {Text = Strings.ᥤᙂ, Width = 100, Name = Strings.ᥦᙂ };
                column30 = new ColumnHeader {Text = Strings.ᥨᙂ, Width = 100, Name = Strings.ᥪᙂ };
                column31 = new ColumnHeader {Text = Strings.ᥬᙂ, Width = 100, Name = Strings.ly };
                column32 = new ColumnHeader {Text = Strings.ᥰᙂ, Width = 100, Name = Strings.ᥲᙂ };
                column33 = new ColumnHeader {Text = Strings.ᙂᙃ, Width = 100, Name = Strings.ᙄᙃ };
                column34 = new ColumnHeader {Text = Strings.ᙆᙃ, Width = 100, Name = Strings.ᙈᙃ };
                column35 = new ColumnHeader {Text = Strings.ᙊᙃ, Width = 100, Name = Strings.ᙘᙃ };
                column36 = new ColumnHeader {Text = Strings.ᙎᙃ, Width = 100, Name = Strings.ᙾᙃ };
                column37 = new ColumnHeader {Text = Strings.ᙒᙃ, Width = 100, Name = Strings.ᙔᙃ };
                column38 = new ColumnHeader {Text = Strings.ᙖᙃ, Width = 100, Name = Strings.ᙀᙃ };
                column39 = new ColumnHeader {Text = Strings.ᙚᙃ, Width = 100, Name = Strings.ᙙᙃ };
                column40 = new ColumnHeader {Text = Strings.ᙞᙃ, Width = 100, Name = Strings.ᙠᙃ };
                column41 = new ColumnHeader {Text = Strings.ᙢᙃ, Width = 100, Name = Strings.ᙤᙃ };
                column42 = new ColumnHeader {Text = Strings.ᙦᙃ, Width = 100, Name = Strings.ᙨᙃ };
                column43 = new ColumnHeader {Text = Strings.ᙪᙃ, Width = 100, Name = Strings.ᙬᙃ };
                column44 = new ColumnHeader {Text = Strings.ma, Width = 100, Name = Strings.ᙰᙃ };
                column45 = new ColumnHeader {Text = Strings.ᙲᙃ, Width = 100, Name = Strings.ᝂᙃ };
                // column48 exists only for this list and sits between column45 and column46 in the
                // array below.
                ColumnHeader column48 = new ColumnHeader {Text = Strings.ᝄᙃ, Width = 100, Name = Strings.ᝆᙃ };
                column46 = new ColumnHeader {Text = Strings.ᝈᙃ, Width = 100, Name = Strings.ᝊᙃ };
                column47 = new ColumnHeader {Text = Strings.mc, Width = 100, Name = Strings.ᝎᙃ};
                column17 = new ColumnHeader {Text = Strings.md, Width = 100, Name = Strings.mf };

                // As in the grid list, column17 follows column16 and comes before column20, and
                // columns 18 and 19 come last.
                listViewNonExtractionItems.Columns.AddRange(new[]
                {
                    column1, column2, column3, column4, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15, column16, column17, column20, column21, column22, column23, column24, column25, column26, column27, column28, column29, column30, column31, column32, column33, column34, column35, column36, column37, column38, column39, column40, column41, column42, column43, column44, column45, column48, column46, column47, column18, column19
                });

                # region List view display settings

                listViewNonExtractionItems.Scrollable = true;
                listViewNonExtractionItems.View = View.Details;
                listViewNonExtractionItems.GridLines = true;
                listViewNonExtractionItems.FullRowSelect = true;
                
                #endregion
                
                #endregion

                #region Next page list view columns

                // Again 47 new headers: column5 is left out, and the new column49 is placed right
                // after column17.
                column1 = new ColumnHeader { Text = Strings.mh, Width = 100, Name = Strings.mj };
                column2 = new ColumnHeader { Text = Strings.ᝀᙃ, Width = 100, Name = Strings.mm };
                column3 = new ColumnHeader {Text = Strings.mp, Width = 100, Name = Strings.mr};
                column4 = new ColumnHeader {Text = Strings.ᝠᙃ, Width = 100, Name = Strings.ᝢᙃ};
                column6 = new ColumnHeader {Text = Strings.ᝤᙃ, Width = 100, Name = Strings.ᝦᙃ};
                column7 = new ColumnHeader {Text = Strings.ᝨᙃ, Width = 100, Name = Strings.ᝪᙃ};
                column8 = new ColumnHeader {Text = Strings.ᝬᙃ, Width = 100, Name = Strings.ᝮᙃ};
                column9 = new ColumnHeader {Text = Strings.ᝰᙃ, Width = 100, Name = Strings.mv};
                column10 = new ColumnHeader {Text = Strings.គᙃ, Width = 100, Name = Strings.ងᙃ};
                column11 = new ColumnHeader {Text = Strings.ឆᙃ, Width = 100, Name = Strings.ឈᙃ };
                column12 = new ColumnHeader {Text = Strings.ដᙃ, Width = 100, Name = Strings.មᙃ };
                column13 = new ColumnHeader {Text = Strings.ណᙃ, Width = 100, Name = Strings.mw };
                column14 = new ColumnHeader {Text = Strings.ធᙃ, Width = 100, Name = Strings.បᙃ };
                column15 = new ColumnHeader {Text = Strings.ពᙃ, Width = 100, Name = Strings.កᙃ };
                column16 = new ColumnHeader {Text = Strings.រᙃ, Width = 100, Name = Strings.យᙃ };
                column20 = new ColumnHeader {Text = Strings.ឞᙃ, Width = 100, Name = Strings.ហᙃ };
                column21 = new ColumnHeader {Text = Strings.អᙃ, Width = 100, Name = Strings.ឤᙃ };
                column22 = new ColumnHeader {Text = Strings.ឦᙃ, Width = 100, Name = Strings.ឨᙃ };
                column23 = new ColumnHeader {Text = Strings.ឪᙃ, Width = 100, Name = Strings.ឬᙃ };
                column24 = new ColumnHeader {Text = Strings.ឮᙃ, Width = 100, Name = Strings.ឰᙃ };
                column25 = new ColumnHeader {Text = Strings.ឲᙃ, Width = 100, Name = Strings.mz };
                column26 = new ColumnHeader {Text = Strings.nb, Width = 100, Name = Strings.nd };
                column27 = new ColumnHeader {Text = Strings.nf, Width = 100, Name = Strings.nh };
                column28 = new ColumnHeader {Text = Strings.nj, Width = 100, Name = Strings.nl };
                column29 = new ColumnHeader {Text = Strings.nn, Width = 100, Name = Strings.np };
                column30 = new ColumnHeader {Text = Strings.nr, Width = 100, Name = Strings.ns };
                column31 = new ColumnHeader {Text = Strings.nu, Width = 100, Name = Strings.nw };
                column32 = new ColumnHeader {Text = Strings.ny, Width = 100, Name = Strings.oa };
                column33 = new ColumnHeader {Text = Strings.oc, Width = 100, Name = Strings.oe };
                column34 = new ColumnHeader {Text = Strings.og, Width = 100, Name = Strings.oi };
                column35 = new ColumnHeader {Text = Strings.ok, Width = 100, Name = Strings.om };
                column36 = new ColumnHeader {Text = Strings.op, Width = 100, Name = Strings.os };
                column37 = new ColumnHeader {Text = Strings.ou, Width = 100, Name = Strings.ov };
                column38 = new ColumnHeader {Text = Strings.ox, Width = 100, Name = Strings.oz };
                column39 = new ColumnHeader {Text = Strings.pb, Width = 100, Name = Strings.pd };
                column40 = new ColumnHeader {Text = Strings.pf, Width = 100, Name = Strings.ph };
                column41 = new ColumnHeader {Text = Strings.pj, Width = 100, Name = Strings.ᠾᙃ };
                column42 = new ColumnHeader {Text = Strings.pm, Width = 100, Name = Strings.po };
                column43 = new ColumnHeader {Text = Strings.pq, Width = 100, Name = Strings.pr };
                column44 = new ColumnHeader {Text = Strings.pt, Width = 100, Name = Strings.pv };
                column45 = new ColumnHeader {Text = Strings.px, Width = 100, Name = Strings.ᠠᙃ };
                column46 = new ColumnHeader {Text = Strings.ᠢᙃ, Width = 100, Name = Strings.ᠤᙃ };
                column47 = new ColumnHeader {Text = Strings.ᠦᙃ, Width = 100, Name = Strings.ᠨᙃ };
                column17 = new ColumnHeader {Text = Strings.ᠪᙃ, Width = 100, Name = Strings.ᠬᙃ };
                ColumnHeader column49 = new ColumnHeader {Text = Strings.ᠮᙃ, Width = 100, Name = Strings.ᠰᙃ };
                column18 = new ColumnHeader {Text = Strings.ᠲᙃ, Width = 100, Name = Strings.ᡂᙃ };
                column19 = new ColumnHeader {Text = Strings.ᡄᙃ, Width = 100, Name = Strings.ᡆᙃ };

                listViewNextPageItems.Columns.AddRange(new[]
                    {column1, column2, column3, column4, column6, column7, column8, column9, column10, column11, column12, column13, column14, column15, column16, column17, column49, column20, column21, column22, column23, column24, column25, column26, column27, column28, column29, column30, column31, column32, column33, column34, column35, column36, column37, column38, column39, column40, column41, column42, column43, column44, column45, column46, column47, column18, column19});

                # region List view display settings

                listViewNextPageItems.Scrollable = true;
                listViewNextPageItems.View = View.Details;
                listViewNextPageItems.GridLines = true;
                listViewNextPageItems.FullRowSelect = true;

                #endregion

                #endregion

                #region Context menus
                // A single strip serves all three lists, so each list shows the same five
                // commands.
                contextMenu = new ContextMenuStrip();
                // Entries are built in Opening rather than once, so every open starts from the
                // same fresh set.
                contextMenu.Opening += OnContextMenuOpening;

                // Because the strip is shared, a handler can tell which list was right-clicked
                // only through contextMenu.SourceControl.
                listViewGridColumns.ContextMenuStrip = contextMenu;
                listViewNonExtractionItems.ContextMenuStrip = contextMenu;
                listViewNextPageItems.ContextMenuStrip = contextMenu;

                #endregion

                // Three fixed actions, with the first one selected.
                actionComboBox.Items.Add(Strings.ᡈᙃ);
                actionComboBox.Items.Add(Strings.ᡊᙃ);
                actionComboBox.Items.Add(Strings.ᡘᙃ);
                actionComboBox.SelectedIndex = 0;

                // Adds the strings "0" through "9"; index 1 therefore selects "1", not "0".
                for (int i = 0; i < 10; ++i)
                    pageSizeCombo.Items.Add(i.ToString());
                pageSizeCombo.SelectedIndex = 1;

                // The first entry is selected before the others are added, and unless the combo
                // sorts its items, entries added later go to the end, so the selection stays on
                // index 0.
                localeCombo.Items.Add(Strings.ᡎᙃ);
                localeCombo.SelectedIndex = 0;
                localeCombo.Items.Add(Strings.py);

                // The second string is appended with + after Path.Combine, so it joins the last
                // path part with no separator added.
                var textFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.ᡒᙃ) + Strings.ᡔᙃ;
                // When the file is missing, the locale list keeps only its two built-in entries.
                if (File.Exists(textFile))
                {
                    // ReadAllLines reads the whole file at once, and a read error jumps to the
                    // catch block, which skips any setup after this point.
                    var content = File.ReadAllLines(textFile);
                    foreach (var line in content)
                    {
                        // Each trimmed line becomes one more entry with no filtering, so a blank
                        // line adds an empty entry and a repeated line adds a duplicate.
                        localeCombo.Items.Add(line.Trim());
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Shows the message with its stack trace; the constructor still returns normally,
                // so the form exists with every step after the failing one left undone.
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds the menu on each open: the Clear call comes first, or the five entries would
        /// pile up again with every right-click.
        /// </summary>
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            try
            {
                contextMenu.Items.Clear();

                // Each entry gets a caption, a resource image and its click handler; indexes 0 to
                // 4 follow the order of the Add calls, so reordering the calls means changing the
                // indexes too.
                contextMenu.Items.Add(Strings.ᡖᙃ, Properties.Resources.up, OnMoveUpClicked);
                    // ImageScaling None draws each image at its own size instead of scaling it to
                    // the strip's image size.
                    contextMenu.Items[0].ImageScaling = ToolStripItemImageScaling.None;

                    contextMenu.Items.Add(Strings.ᡀᙃ, Properties.Resources.Last_32, OnMoveDownClicked);
                    contextMenu.Items[1].ImageScaling = ToolStripItemImageScaling.None;

                    contextMenu.Items.Add(Strings.ᡚᙃ, Properties.Resources.edit, EditRuleItem);
                    contextMenu.Items[2].ImageScaling = ToolStripItemImageScaling.None;

                    contextMenu.Items.Add(Strings.ᡙᙃ, Properties.Resources.plus, EditAndRerunRuleItem);
                    contextMenu.Items[3].ImageScaling = ToolStripItemImageScaling.None;

                    contextMenu.Items.Add(Strings.ᡞᙃ, Properties.Resources.error, RemoveRuleItem);
                    contextMenu.Items[4].ImageScaling = ToolStripItemImageScaling.None;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns "" for empty text, for no matching row, and for any exception; otherwise it
        /// returns the text of the matching row's cell in the column whose Name is Strings.ᡠᙃ.
        /// </summary>
        private string FindSubItemText(string text)
        {
            try
            {
                // Empty input returns at once, without searching the list.
                if (text == "") return "";
                // With includeSubItems set to false and a start index of 0, only the first column
                // is searched, from the top, for the whole text rather than its start.
                var item = listViewNonExtractionItems.FindItemWithText(text, false, 0, false);
                // Columns[key] returns null when no header has that Name, so reading .Index
                // throws; a row with fewer subitems than that index throws as well; both cases end
                // in the catch and give "".
                if (item != null) return item.SubItems[listViewNonExtractionItems.Columns[Strings.ᡠᙃ].Index].Text;
            }
            catch (Exception e)
            {
            }

            return "";
        }

        /// <summary>
        /// Public, so other classes can drop the stored row; afterwards selectedItem is null until
        /// something assigns it again.
        /// </summary>
        public void ClearSelectedItem()
        {
            selectedItem = null;
        }
        
        
        /// <summary>
        /// A direction of -1 moves the selected rows up one place; the cast is to ListView because
        /// the shared menu is assigned to the three list views.
        /// </summary>
        private void OnMoveUpClicked(object sender, EventArgs e)
        {
            MoveUpDownFromGrid((ListView) contextMenu.SourceControl, -1);
        }

        private void OnMoveDownClicked(object sender, EventArgs e)
        {
            // A direction of 1 moves the selected rows down one place.
            MoveUpDownFromGrid((ListView) contextMenu.SourceControl, 1);
        }
    }
