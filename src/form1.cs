/*
 * Declares a Windows Forms window's shared state and control wiring. Constants hold fixed strings
 * and wildcard lists, and the fields hold state that the form's event handlers share between
 * calls. The constructor subscribes the form-level Load, Resize and FormClosing handlers and then
 * builds the controls. Each control is exposed through a property whose setter moves its event
 * subscriptions from the old instance to the new one, so handlers are attached as soon as a
 * control is assigned. Dispose releases the designer's component container before the base form is
 * disposed.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
namespace FileViewNet
{

	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Extension names are run together with no separator, each starting with a capital letter,
		/// and "Jpg" and "Jpeg" both appear.
		/// </summary>
		private const string ConsFtype = "IcoBmpWmfCurJpgJpegEmfGif";
		private const string Dvice = "1MYCOMP2DRIVE2NETDRV2REMOVE2CDROM3CLSDFOLD3OPENFOLD3ﾌｧｲﾙ ﾌｫﾙﾀﾞ4PRINTER4PRINTER24HTML";
		/// <summary>
		/// The 26 letters are in order, so index i holds the letter 'A' + i; for example, index 2
		/// is "C".
		/// </summary>
		private const string CDrive = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		/// <summary>
		/// The patterns are lowercase and separated by semicolons with none at the end, so
		/// splitting on ';' gives 31 entries and no empty one.
		/// </summary>
		private const string ConsAVFile = "*.m3u;*.wma;*.wmv;*.au;*.snd;*.avi;*.aif;*.aifc;*.aiff;*.asf;*.lsf;*.wm;*.wax;*.wav;*.asx;*.lsx;*.mid;*.midi;*.rmi;*.m1v;*.mp2;*.mp2v;*.mpa;*.mpe;*.mpeg;*.mpg;*.mpv2;*.wvx;*.mov;*.qt;*.mp3";
		/// <summary>
		/// Unlike the list above, these patterns are uppercase and end with a ';', so splitting on
		/// ';' gives 7 entries, the last an empty string. An ordinal, case-sensitive comparison
		/// against ConsAVFile-style lowercase names would not match these.
		/// </summary>
		private const string CNotePadFile = "*.TXT;*.LOG;*.CNT;*.INF;*.INI;*.BAT;";

		/// <summary>
		/// The array fields are declared without a size or initializer, so each stays null until
		/// some handler assigns it. Indexing one before then throws NullReferenceException.
		/// </summary>
		private string[] WNWDriveN;
		private string[] WNWDrive;
		private string[] WNWDriveSN;
		private string[] WNWDriveS;
		/// <summary>
		/// These integers start at 0 until assigned.
		/// </summary>
		private int TV1YohakuHight;
		private int LV1YohakuHight;
		private int F1Wide;
		private int T1Wide;
		private int L1Wide;
		private int F1Yohaku;
		/// <summary>
		/// Strings without an initializer start as null, not "", so a null check and an empty check
		/// are different tests on them.
		/// </summary>
		private string WOS;
		private string WOSVer;
		private string WVerInfo;
		private string[] URL;
		private string[] UrlDate;
		/// <summary>
		/// Declared as short, so it holds values from -32768 to 32767.
		/// </summary>
		private short Chuudan;
		private string ComputerName;
		private string WNIP;
		private string[] WSelItem;
		private string[] WShubetu;
		private bool[] WDelFlg;
		private string[] WComento;
		private string[] WFolda;
		private string[] WFoldaFlg;
		private int wShellId;
		private string WUrlName;
		/// <summary>
		/// Held as a double rather than an integer type.
		/// </summary>
		private double WUrlCount;
		private string WUrlExe;
		private string[] MFType;
		private string[] MFInfo;
		private string[] MFSeqy;
		private string[] MFPass;
		private string[] MFVer;
		private string[] MNetHPC;
		private string[] MNetKPC;
		private string[] MNetMG;
		private string[] MNetFLG;
		private string[] MNetNPC;
		private string[] MNetSNO;
		private string[] MNetSIF;
		private string RDUse;
		private string WSno;
		private string fPath;
		private string fKey;
		private string DKey;
		private string[] LV1String;
		private int[] LV1Length;
		private string[] LV1Meisai;
		private string WSherName;
		private string[] WUserID;
		private string[] WPassWD;
		private string WSerchFlg;
		private string WNetAdd;
		private int WStrtIP;
		/// <summary>
		/// Unlike most string fields here, this one and the WMenu, WWebView and WExeParm fields
		/// start as "", so string operations on them work before any handler assigns them.
		/// </summary>
		private string WSelect = "";
		private string WDFList;
		private string WDFListBefor;
		private string WDFListAfter;
		private string WDFsher;
		private string WDFfPath;
		private string WDFfKey;
		private string WMenu = "";
		private string WMenu2 = "";
		private string WMenu3 = "";
		private string WWebView = "";
		private string WExeParm = "";
		private string[] WNetPid;
		private string[] WNetPass;
		private string[] WMFInfo;
		private string[] WMFSeqy;
		private string[] WMFVer;

		/// <summary>
		/// Form-level handlers are attached to the form's own events, while control-level handlers
		/// are attached by the property setters below when the controls are assigned.
		/// </summary>
		public form1()
		{
			// Load is raised when the form is first shown, which happens after this constructor
			// has finished, so Form1_Load runs after InitializeComponent has built the controls.
			Load += Form1_Load;
			Resize += FileViewNet_Resize;
			FormClosing += FileViewNet_FormClosing;
			// Assigning the control properties here runs their setters, which subscribe each
			// control's handlers. Until this call, those properties return null.
			InitializeComponent();
		}

		//フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even if disposing the component container
			// throws.
			try {
				// Components are released only on an explicit Dispose (disposing true), not from a
				// finalizer. The container can be null when no components were added to it.
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				// Releases the form's own window and child controls after the container has been
				// handled.
				base.Dispose(disposing);
			}
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
	}
	#region "画面設計分"
	partial class form1
	{
		/// <summary>
		/// In this region, each control is kept in a private field and exposed through an internal
		/// property. Properties for controls with events rewire those events in their setter; the
		/// others just store the reference.
		/// </summary>
		private System.Windows.Forms.Label __Label1;

		/// <summary>
		/// Label has no handlers here, so the setter only stores the value.
		/// </summary>
		internal System.Windows.Forms.Label Label1 {
			get { return __Label1; }
			set {
				__Label1 = value;
			}
		}
		private System.Windows.Forms.ListView __ListView1;

		/// <summary>
		/// The setter first unsubscribes the five handlers from the current ListView, then stores
		/// the new one and subscribes them to it. Replacing the control therefore moves the
		/// subscriptions instead of leaving the old control still raising them. Assigning null just
		/// unhooks the old control.
		/// </summary>
		internal System.Windows.Forms.ListView ListView1 {
			get { return __ListView1; }
			set {
				// Skipping this step would leave the old control's events wired to this form, so
				// its events would still reach the handlers.
				if (__ListView1 != null) {
					__ListView1.DoubleClick -= ListView1_DoubleClick;
					__ListView1.SelectedIndexChanged -= ListView1_SelectedIndexChanged;
					__ListView1.ItemActivate -= ListView1_ItemActivate;
					__ListView1.BeforeLabelEdit -= ListView1_BeforeLabelEdit;
					__ListView1.AfterLabelEdit -= ListView1_AfterLabelEdit;
				}
				__ListView1 = value;
				// The null check lets the property be cleared without a NullReferenceException.
				if (__ListView1 != null) {
					__ListView1.DoubleClick += ListView1_DoubleClick;
					__ListView1.SelectedIndexChanged += ListView1_SelectedIndexChanged;
					// With the default Activation setting, a double-click on an item raises
					// ItemActivate as well as DoubleClick, so both handlers can run for one
					// gesture.
					__ListView1.ItemActivate += ListView1_ItemActivate;
					// BeforeLabelEdit and AfterLabelEdit are raised only while the ListView's
					// LabelEdit property is true.
					__ListView1.BeforeLabelEdit += ListView1_BeforeLabelEdit;
					__ListView1.AfterLabelEdit += ListView1_AfterLabelEdit;
				}
			}
		}
		private System.Windows.Forms.TreeView __TreeView1;

		/// <summary>
		/// Same swap pattern as ListView1: AfterCollapse and AfterSelect move from the old TreeView
		/// to the new one. AfterSelect is also raised when code sets SelectedNode, not only on user
		/// clicks.
		/// </summary>
		internal System.Windows.Forms.TreeView TreeView1 {
			get { return __TreeView1; }
			set {
				if (__TreeView1 != null) {
					__TreeView1.AfterCollapse -= TreeView1_AfterCollapse;
					__TreeView1.AfterSelect -= TreeView1_AfterSelect;
				}
				__TreeView1 = value;
				if (__TreeView1 != null) {
					__TreeView1.AfterCollapse += TreeView1_AfterCollapse;
					__TreeView1.AfterSelect += TreeView1_AfterSelect;
				}
			}
		}
		private System.Windows.Forms.ComboBox __ComboBox1;

		/// <summary>
		/// DrawItem is raised only when the ComboBox's DrawMode is OwnerDrawFixed or
		/// OwnerDrawVariable; with Normal drawing, the handler never runs.
		/// </summary>
		internal System.Windows.Forms.ComboBox ComboBox1 {
			get { return __ComboBox1; }
			set {
				if (__ComboBox1 != null) {
					__ComboBox1.DrawItem -= ComboBox1_DrawItem;
				}
				__ComboBox1 = value;
				if (__ComboBox1 != null) {
					__ComboBox1.DrawItem += ComboBox1_DrawItem;
				}
			}
		}
		private System.Windows.Forms.CheckBox __CheckBox1;

		/// <summary>
		/// CheckedChanged is raised whenever Checked changes, including when code sets it, so
		/// assigning Checked from a handler re-enters CheckBox1_CheckedChanged.
		/// </summary>
		internal System.Windows.Forms.CheckBox CheckBox1 {
			get { return __CheckBox1; }
			set {
				if (__CheckBox1 != null) {
					__CheckBox1.CheckedChanged -= CheckBox1_CheckedChanged;
				}
				__CheckBox1 = value;
				if (__CheckBox1 != null) {
					__CheckBox1.CheckedChanged += CheckBox1_CheckedChanged;
				}
			}
		}
		private System.Windows.Forms.CheckBox __CheckBox2;

		/// <summary>
		/// Same as CheckBox1: setting Checked in code also raises CheckBox2_CheckedChanged.
		/// </summary>
		internal System.Windows.Forms.CheckBox CheckBox2 {
			get { return __CheckBox2; }
			set {
				if (__CheckBox2 != null) {
					__CheckBox2.CheckedChanged -= CheckBox2_CheckedChanged;
				}
				__CheckBox2 = value;
				if (__CheckBox2 != null) {
					__CheckBox2.CheckedChanged += CheckBox2_CheckedChanged;
				}
			}
		}
		private System.Windows.Forms.Timer __Timer1;

		/// <summary>
		/// A Windows Forms Timer raises Tick on the UI thread and only while Enabled is true, so
		/// Timer1_Tick can touch controls directly but never runs concurrently with other handlers.
		/// </summary>
		internal System.Windows.Forms.Timer Timer1 {
			get { return __Timer1; }
			set {
				if (__Timer1 != null) {
					__Timer1.Tick -= Timer1_Tick;
				}
				__Timer1 = value;
				if (__Timer1 != null) {
					__Timer1.Tick += Timer1_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer __Timer2;

		/// <summary>
		/// Like Timer1, Tick is raised on the UI thread and only while the timer is enabled.
		/// </summary>
		internal System.Windows.Forms.Timer Timer2 {
			get { return __Timer2; }
			set {
				if (__Timer2 != null) {
					__Timer2.Tick -= Timer2_Tick;
				}
				__Timer2 = value;
				if (__Timer2 != null) {
					__Timer2.Tick += Timer2_Tick;
				}
			}
		}
		private System.Windows.Forms.WebBrowser __WebBrowser1;

		/// <summary>
		/// No events are subscribed for the WebBrowser here, so the setter only stores the
		/// reference.
		/// </summary>
		internal System.Windows.Forms.WebBrowser WebBrowser1 {
			get { return __WebBrowser1; }
			set {
				__WebBrowser1 = value;
			}
		}
		private System.Windows.Forms.ImageList __ImageList1;

		internal System.Windows.Forms.ImageList ImageList1 {
			get { return __ImageList1; }
			set {
				__ImageList1 = value;
			}
		}
		private System.Windows.Forms.Label __DisplayName;

		/// <summary>
		/// A plain label holder with no events.
		/// </summary>
		internal System.Windows.Forms.Label DisplayName {
			get { return __DisplayName; }
			set {
				__DisplayName = value;
			}
		}
		private System.Windows.Forms.Button __Button1;

		/// <summary>
		/// Click moves from the old Button to the new one, using the same detach-then-attach order
		/// as the other control properties.
		/// </summary>
		internal System.Windows.Forms.Button Button1 {
			get { return __Button1; }
			set {
				if (__Button1 != null) {
					__Button1.Click -= Button1_Click;
				}
				__Button1 = value;
				if (__Button1 != null) {
					__Button1.Click += Button1_Click;
				}
			}
		}
		private System.Windows.Forms.Button __Button2;

		/// <summary>
		/// Same swap pattern, for Button2_Click.
		/// </summary>
		internal System.Windows.Forms.Button Button2 {
			get { return __Button2; }
			set {
				if (__Button2 != null) {
					__Button2.Click -= Button2_Click;
				}
				__Button2 = value;
				if (__Button2 != null) {
					__Button2.Click += Button2_Click;
				}
			}
		}
		private System.Windows.Forms.Label __Label11;

		internal System.Windows.Forms.Label Label11 {
			get { return __Label11; }
			set {
				__Label11 = value;
			}
		}
		private System.Windows.Forms.Label __Label9;

		internal System.Windows.Forms.Label Label9 {
			get { return __Label9; }
			set {
				__Label9 = value;
			}
		}
		private System.Windows.Forms.PictureBox __PictureBox1;

		/// <summary>
		/// LoadCompleted and LoadProgressChanged are raised for asynchronous image loads
		/// (LoadAsync, or Load with WaitOnLoad false). A synchronous load does not raise them.
		/// </summary>
		internal System.Windows.Forms.PictureBox PictureBox1 {
			get { return __PictureBox1; }
			set {
				if (__PictureBox1 != null) {
					__PictureBox1.LoadCompleted -= PictureBox1_LoadCompleted;
					__PictureBox1.LoadProgressChanged -= PictureBox1_LoadProgressChanged;
				}
				__PictureBox1 = value;
				if (__PictureBox1 != null) {
					__PictureBox1.LoadCompleted += PictureBox1_LoadCompleted;
					__PictureBox1.LoadProgressChanged += PictureBox1_LoadProgressChanged;
				}
			}
		}
		private System.Windows.Forms.PictureBox __PictureBox2;

		/// <summary>
		/// Same asynchronous-load events as PictureBox1, but wired to separate handlers, so the two
		/// picture boxes report progress independently.
		/// </summary>
		internal System.Windows.Forms.PictureBox PictureBox2 {
			get { return __PictureBox2; }
			set {
				if (__PictureBox2 != null) {
					__PictureBox2.LoadCompleted -= PictureBox2_LoadCompleted;
					__PictureBox2.LoadProgressChanged -= PictureBox2_LoadProgressChanged;
				}
				__PictureBox2 = value;
				if (__PictureBox2 != null) {
					__PictureBox2.LoadCompleted += PictureBox2_LoadCompleted;
					__PictureBox2.LoadProgressChanged += PictureBox2_LoadProgressChanged;
				}
			}
		}
		private System.Windows.Forms.MenuStrip __MainMenu;

		/// <summary>
		/// The menu strip itself has no events here; its items are wired through their own
		/// properties below.
		/// </summary>
		internal System.Windows.Forms.MenuStrip MainMenu {
			get { return __MainMenu; }
			set {
				__MainMenu = value;
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ＰＣ検索;

		/// <summary>
		/// The Click handler moves with the menu item whenever the item is reassigned.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ＰＣ検索 {
			get { return __ＰＣ検索; }
			set {
				if (__ＰＣ検索 != null) {
					__ＰＣ検索.Click -= ＰＣ検索_Click;
				}
				__ＰＣ検索 = value;
				if (__ＰＣ検索 != null) {
					__ＰＣ検索.Click += ＰＣ検索_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __表示選択;

		/// <summary>
		/// No handler is attached to this item, so clicking it runs no code of this form directly.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem 表示選択 {
			get { return __表示選択; }
			set {
				__表示選択 = value;
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __その他;

		internal System.Windows.Forms.ToolStripMenuItem その他 {
			get { return __その他; }
			set {
				__その他 = value;
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル処理;

		internal System.Windows.Forms.ToolStripMenuItem ファイル処理 {
			get { return __ファイル処理; }
			set {
				__ファイル処理 = value;
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __検索開始;

		/// <summary>
		/// 検索開始 and 検索終了 have separate Click handlers, one for each of the two items.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem 検索開始 {
			get { return __検索開始; }
			set {
				if (__検索開始 != null) {
					__検索開始.Click -= 検索開始_Click;
				}
				__検索開始 = value;
				if (__検索開始 != null) {
					__検索開始.Click += 検索開始_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __検索終了;

		internal System.Windows.Forms.ToolStripMenuItem 検索終了 {
			get { return __検索終了; }
			set {
				if (__検索終了 != null) {
					__検索終了.Click -= 検索終了_Click;
				}
				__検索終了 = value;
				if (__検索終了 != null) {
					__検索終了.Click += 検索終了_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __検索結果保存;

		/// <summary>
		/// Click is wired to 検索結果保存_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem 検索結果保存 {
			get { return __検索結果保存; }
			set {
				if (__検索結果保存 != null) {
					__検索結果保存.Click -= 検索結果保存_Click;
				}
				__検索結果保存 = value;
				if (__検索結果保存 != null) {
					__検索結果保存.Click += 検索結果保存_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル削除;

		/// <summary>
		/// Each main-menu file item has its own Click handler, separate from the handler of the
		/// matching context-menu item with the S suffix.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ファイル削除 {
			get { return __ファイル削除; }
			set {
				if (__ファイル削除 != null) {
					__ファイル削除.Click -= ファイル削除_Click;
				}
				__ファイル削除 = value;
				if (__ファイル削除 != null) {
					__ファイル削除.Click += ファイル削除_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイルコピー;

		internal System.Windows.Forms.ToolStripMenuItem ファイルコピー {
			get { return __ファイルコピー; }
			set {
				if (__ファイルコピー != null) {
					__ファイルコピー.Click -= ファイルコピー_Click;
				}
				__ファイルコピー = value;
				if (__ファイルコピー != null) {
					__ファイルコピー.Click += ファイルコピー_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル移動;

		internal System.Windows.Forms.ToolStripMenuItem ファイル移動 {
			get { return __ファイル移動; }
			set {
				if (__ファイル移動 != null) {
					__ファイル移動.Click -= ファイル移動_Click;
				}
				__ファイル移動 = value;
				if (__ファイル移動 != null) {
					__ファイル移動.Click += ファイル移動_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル名変更;

		internal System.Windows.Forms.ToolStripMenuItem ファイル名変更 {
			get { return __ファイル名変更; }
			set {
				if (__ファイル名変更 != null) {
					__ファイル名変更.Click -= ファイル名変更_Click;
				}
				__ファイル名変更 = value;
				if (__ファイル名変更 != null) {
					__ファイル名変更.Click += ファイル名変更_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル貼り付け;

		internal System.Windows.Forms.ToolStripMenuItem ファイル貼り付け {
			get { return __ファイル貼り付け; }
			set {
				if (__ファイル貼り付け != null) {
					__ファイル貼り付け.Click -= ファイル貼り付け_Click;
				}
				__ファイル貼り付け = value;
				if (__ファイル貼り付け != null) {
					__ファイル貼り付け.Click += ファイル貼り付け_Click;
				}
			}
		}
		private System.Windows.Forms.ContextMenuStrip __ファイル処理S;

		/// <summary>
		/// Opening is raised before the menu is shown and passes a CancelEventArgs, so
		/// ファイル処理S_Popup can stop the menu from appearing. Opened is raised afterward, once the
		/// menu is on screen.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip ファイル処理S {
			get { return __ファイル処理S; }
			set {
				if (__ファイル処理S != null) {
					__ファイル処理S.Opening -= ファイル処理S_Popup;
					__ファイル処理S.Opened -= ファイル処理S_Opened;
				}
				__ファイル処理S = value;
				if (__ファイル処理S != null) {
					__ファイル処理S.Opening += ファイル処理S_Popup;
					__ファイル処理S.Opened += ファイル処理S_Opened;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイルコピーS;

		/// <summary>
		/// The context-menu items have Click handlers distinct from their main-menu counterparts,
		/// so changing one handler does not change the other menu's behaviour.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ファイルコピーS {
			get { return __ファイルコピーS; }
			set {
				if (__ファイルコピーS != null) {
					__ファイルコピーS.Click -= ファイルコピーS_Click;
				}
				__ファイルコピーS = value;
				if (__ファイルコピーS != null) {
					__ファイルコピーS.Click += ファイルコピーS_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル移動S;

		internal System.Windows.Forms.ToolStripMenuItem ファイル移動S {
			get { return __ファイル移動S; }
			set {
				if (__ファイル移動S != null) {
					__ファイル移動S.Click -= ファイル移動S_Click;
				}
				__ファイル移動S = value;
				if (__ファイル移動S != null) {
					__ファイル移動S.Click += ファイル移動S_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル名変更S;

		internal System.Windows.Forms.ToolStripMenuItem ファイル名変更S {
			get { return __ファイル名変更S; }
			set {
				if (__ファイル名変更S != null) {
					__ファイル名変更S.Click -= ファイル名変更S_Click;
				}
				__ファイル名変更S = value;
				if (__ファイル名変更S != null) {
					__ファイル名変更S.Click += ファイル名変更S_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル貼り付けS;

		internal System.Windows.Forms.ToolStripMenuItem ファイル貼り付けS {
			get { return __ファイル貼り付けS; }
			set {
				if (__ファイル貼り付けS != null) {
					__ファイル貼り付けS.Click -= ファイル貼り付けS_Click;
				}
				__ファイル貼り付けS = value;
				if (__ファイル貼り付けS != null) {
					__ファイル貼り付けS.Click += ファイル貼り付けS_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ファイル削除S;

		/// <summary>
		/// ファイル削除S_Click is wired only to this context-menu item; the main-menu item uses
		/// ファイル削除_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ファイル削除S {
			get { return __ファイル削除S; }
			set {
				if (__ファイル削除S != null) {
					__ファイル削除S.Click -= ファイル削除S_Click;
				}
				__ファイル削除S = value;
				if (__ファイル削除S != null) {
					__ファイル削除S.Click += ファイル削除S_Click;
				}
			}
		}
		private System.Windows.Forms.ContextMenuStrip __ＣＳＶ作成M;

		/// <summary>
		/// Only Opening is handled for this context menu, so ＣＳＶ作成M_Popup can cancel its display.
		/// No Opened handler is attached.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip ＣＳＶ作成M {
			get { return __ＣＳＶ作成M; }
			set {
				if (__ＣＳＶ作成M != null) {
					__ＣＳＶ作成M.Opening -= ＣＳＶ作成M_Popup;
				}
				__ＣＳＶ作成M = value;
				if (__ＣＳＶ作成M != null) {
					__ＣＳＶ作成M.Opening += ＣＳＶ作成M_Popup;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem __ＣＳＶ作成;

		/// <summary>
		/// Click is wired to ＣＳＶ作成_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ＣＳＶ作成 {
			get { return __ＣＳＶ作成; }
			set {
				if (__ＣＳＶ作成 != null) {
					__ＣＳＶ作成.Click -= ＣＳＶ作成_Click;
				}
				__ＣＳＶ作成 = value;
				if (__ＣＳＶ作成 != null) {
					__ＣＳＶ作成.Click += ＣＳＶ作成_Click;
				}
			}
		}
		private System.Windows.Forms.Button __Button3;

		/// <summary>
		/// Same swap pattern as the other buttons, for Button3_Click.
		/// </summary>
		internal System.Windows.Forms.Button Button3 {
			get { return __Button3; }
			set {
				if (__Button3 != null) {
					__Button3.Click -= Button3_Click;
				}
				__Button3 = value;
				if (__Button3 != null) {
					__Button3.Click += Button3_Click;
				}
			}
		}
		private System.Windows.Forms.ColumnHeader __ＰＣ名アドレス;

		/// <summary>
		/// ColumnHeader has no events subscribed here, so this property and the column-header
		/// properties after it only store the reference.
		/// </summary>
		internal System.Windows.Forms.ColumnHeader ＰＣ名アドレス {
			get { return __ＰＣ名アドレス; }
			set {
				__ＰＣ名アドレス = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ＭＡＣアドレス;

		internal System.Windows.Forms.ColumnHeader ＭＡＣアドレス {
			get { return __ＭＡＣアドレス; }
			set {
				__ＭＡＣアドレス = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Groop;

		internal System.Windows.Forms.ColumnHeader Groop {
			get { return __Groop; }
			set {
				__Groop = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ＯＳ;

		internal System.Windows.Forms.ColumnHeader ＯＳ {
			get { return __ＯＳ; }
			set {
				__ＯＳ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Memory;

		internal System.Windows.Forms.ColumnHeader Memory {
			get { return __Memory; }
			set {
				__Memory = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __NetView;

		internal System.Windows.Forms.ColumnHeader NetView {
			get { return __NetView; }
			set {
				__NetView = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Ｓｎｏ;

		internal System.Windows.Forms.ColumnHeader Ｓｎｏ {
			get { return __Ｓｎｏ; }
			set {
				__Ｓｎｏ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __圧縮解凍;

		internal System.Windows.Forms.ColumnHeader 圧縮解凍 {
			get { return __圧縮解凍; }
			set {
				__圧縮解凍 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ＤＢ;

		internal System.Windows.Forms.ColumnHeader ＤＢ {
			get { return __ＤＢ; }
			set {
				__ＤＢ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Sher;

		internal System.Windows.Forms.ColumnHeader Sher {
			get { return __Sher; }
			set {
				__Sher = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Respons;

		internal System.Windows.Forms.ColumnHeader Respons {
			get { return __Respons; }
			set {
				__Respons = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ExecuteTime;

		internal System.Windows.Forms.ColumnHeader ExecuteTime {
			get { return __ExecuteTime; }
			set {
				__ExecuteTime = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ADDR;

		internal System.Windows.Forms.ColumnHeader ADDR {
			get { return __ADDR; }
			set {
				__ADDR = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __接続管理;

		internal System.Windows.Forms.ColumnHeader 接続管理 {
			get { return __接続管理; }
			set {
				__接続管理 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __PRINT;

		internal System.Windows.Forms.ColumnHeader PRINT {
			get { return __PRINT; }
			set {
				__PRINT = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __更新日;

		internal System.Windows.Forms.ColumnHeader 更新日 {
			get { return __更新日; }
			set {
				__更新日 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ゲートウエイ;

		internal System.Windows.Forms.ColumnHeader ゲートウエイ {
			get { return __ゲートウエイ; }
			set {
				__ゲートウエイ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ＤＳＮ;

		internal System.Windows.Forms.ColumnHeader ＤＳＮ {
			get { return __ＤＳＮ; }
			set {
				__ＤＳＮ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __マスク;

		internal System.Windows.Forms.ColumnHeader マスク {
			get { return __マスク; }
			set {
				__マスク = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ＣＰＵ;

		internal System.Windows.Forms.ColumnHeader ＣＰＵ {
			get { return __ＣＰＵ; }
			set {
				__ＣＰＵ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __Ｄｉｓｋ;

		internal System.Windows.Forms.ColumnHeader Ｄｉｓｋ {
			get { return __Ｄｉｓｋ; }
			set {
				__Ｄｉｓｋ = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __樹図;

		internal System.Windows.Forms.ColumnHeader 樹図 {
			get { return __樹図; }
			set {
				__樹図 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __電源;

		internal System.Windows.Forms.ColumnHeader 電源 {
			get { return __電源; }
			set {
				__電源 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __WINS;

		internal System.Windows.Forms.ColumnHeader WINS {
			get { return __WINS; }
			set {
				__WINS = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __ランデバイス;

		internal System.Windows.Forms.ColumnHeader ランデバイス {
			get { return __ランデバイス; }
			set {
				__ランデバイス = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __LAN;

		internal System.Windows.Forms.ColumnHeader LAN {
			get { return __LAN; }
			set {
				__LAN = value;
			}
		}
		/// <summary>
		/// The last column-header holder; like the others, it has no events to rewire.
		/// </summary>
		private System.Windows.Forms.ColumnHeader __オプション;

		internal System.Windows.Forms.ColumnHeader オプション {
			get { return __オプション; }
			set {
				__オプション = value;
			}
		}
	}
	#endregion
}
