/*
 * Declares the state of the browser form that hosts a Chromium browser beside an extraction
 * engine: the engine and project list, a hidden extraction editor control, a selected list row,
 * and the WinForms controls. The constructor fills three of these controls, the list views, with
 * 47 columns each, and they share one context menu.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;

public partial class BrowserForm : Form, IContextMenuHandler
{
    //Place Global Vars inside here\\
    private ChromiumWebBrowser browser;
    private bool isClosing;
    /// <summary>
    /// Static, so one reference is shared across all instances; the constructor points it at the
    /// most recently built form.
    /// </summary>
    private static BrowserForm Instance;
    private ContextMenuStrip contextMenu;
    /// <summary>
    /// Engine passed to the constructor; it is public, so other classes can reach the engine
    /// through the form.
    /// </summary>
    public ExtractionEngine _parent;
    /// <summary>
    /// ClearSelectedItem resets this to null.
    /// </summary>
    private ListViewItem selectedItem;
    /// <summary>
    /// Never started: the constructor only sets it to null.
    /// </summary>
    private Thread injectThread;
    private Rectangle LeftHandleRect;
    private Rectangle RestoreHandleRect;
    private Rectangle RightHandleRect;
    /// <summary>
    /// Editor control that the constructor creates with this form, adds on top of the form's
    /// controls and leaves hidden.
    /// </summary>
    private XpathExtractorControl dataModel;
    /// <summary>
    /// String triples returned by the engine's GetProjects, loaded near the start of the
    /// constructor.
    /// </summary>
    private List<Tuple<string, string, string>> projects;
    //Variables for form controls\\
    private IContainer components;
    private SplitContainer mainSplit;
    private ToolStripContainer toolStripContainer;
    private Label statusLabel;
    private Label countLabel;
    private ToolStrip toolStrip;
    private ToolStripButton backButton;
    private ToolStripButton forwardButton;
    private ToolStripTextBox addressBox;
    private ToolStripButton goButton;
    private GroupBox NextPageGroup;
    private GroupBox NonExtractionGroup;
    private GroupBox GridColumnsGroup;
    private Panel bottomPanel;
    private Panel middlePanel;
    private Panel gridColumnsPanel;
    private Panel headerPanel;
    private GroupBox ResultsGroup;
    private Button exitButton;
    private Button saveButton;
    private TextBox pathBox;
    private Label pathLabel;
    private TextBox fileNameTextBox;
    private Label nameLabel;
    private CheckBox autoRefreshCheck;
    private Button openOutputButton;
    /// <summary>
    /// Public so other classes can read and fill them; each gets 47 columns and the shared context
    /// menu in the constructor.
    /// </summary>
    public ListView listViewNextPageItems;
    public ListView listViewNonExtractionItems;
    public ListView listViewGridColumns;
    private CheckBox autoScrollCheck;
    private CheckBox headerCheck;
    private Label delayLabel;
    private CheckBox retryCheck;
    private CheckBox cookiesCheck;
    private ToolStripButton consoleButton;
    private ToolStripSeparator firstSeparator;
    private ToolStripButton toggleButton;
    private ToolStripSeparator secondSeparator;
    private ToolStripSeparator thirdSeparator;
    private CheckBox cacheCheck;
    private ComboBox actionComboBox;
    private ComboBox localeCombo;
    /// <summary>
    /// Holds the choices "0" to "9", and the constructor selects "1".
    /// </summary>
    private ToolStripComboBox pageSizeCombo;
    private ToolStripButton reloadButton;
    private ToolStripSeparator fourthSeparator;
}
