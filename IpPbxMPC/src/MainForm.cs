using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;

using CLMGRLib;
using WMPLib;
using MessengerAPI;
using Microsoft.Win32;





namespace IpPbxMPC
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private IpPbxMPCConfig Config;
		private ClientLineMgrClass clmgr;
		private int UserID;
		private string ConfigFilename;
		private bool bPaused;									// paused after it started
		private bool bLoggedIn;									// enabled when loggedin
		private SpeedDialKey[] SpeedDialKeys;					// Key struct that is also used to be the item in the list box

		private static TraceSwitch tsGeneral;



		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.CheckedListBox checkedListBoxSpeedDials;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanelState;
		private System.Windows.Forms.StatusBarPanel statusBarPanelPaused;

		private System.Windows.Forms.CheckBox checkBoxInactiveLines;
		private System.Windows.Forms.CheckBox checkBoxUseSpeedDials;
		private System.Windows.Forms.CheckBox checkBoxUpdMessenger;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBarPanel statusBarPanelMessengerState;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemRestore;
		private System.Windows.Forms.MenuItem menuItemMinimize;
		private System.Windows.Forms.MenuItem menuItemDebug;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxApp;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.MenuItem menuItemLoginSettings;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pictureBox5;
		private Messenger mess;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelAppName;
		private System.Windows.Forms.Label labelCopyRight;

		private static int debugcolumn = 60;


		// Command queue between UI and Worker Thread
		private static System.Collections.Queue CEQueue;	// static attribute <= only one Queue for better locking, try to keep it simple
		public MISTATUS previousState;



		private class SpeedDialKey
		{
			public int	Index;
			public string	Name;
			public string	Number;
			public override string ToString()
			{
				return Name;
			}
		};

		private class ClientEvent
		{
			public ClientEvent(MainForm f, CLMgrMessages m, int p)
			{
				Form  = f;
				Msg   = m;
				Param = p;
			}
			public MainForm   Form;
			public CLMgrMessages Msg;
			public int	  Param;
		};

		private enum CLMgrMessages : int
		{
			CLMgrLineStateChangedMessage = 0,
			CLMgrLineSelectionChangedMessage = 1,
			CLMgrLineDetailsChangedMessage = 2,
			CLMgrUserDataChangedMessage = 3,
			CLMgrCallDetailsMessage = 4,
			CLMgrServerDownMessage = 5,
			CLMgrServerUpMessage = 6,
			CLMgrWaveDeviceChanged = 7,
			CLMgrGroupCallNotificationMessage = 8,
			CLMgrNameKeyStateChangedMessage = 9,
			CLMgrNumberOfLinesChangedMessage = 10,
			CLMgrClientShutDownRequest = 11,
			CLMgrPowerSuspendMessage = 12,
			CLMgrPowerResumeMessage = 13,
			CLMgrHandsetStateChangedMessage = 14,
			CLMgrCallbackOnBusyNotification = 15,
			CLMgrAsyncErrorMessage = 16,
			CLMgrCtiPairingStateChanged = 17,
			CLMgrChatMessage = 18,
			CLMgrChatMessageAck = 19,
			CLMgrRecordingError = 20,
			CLMgrVolumeChanged = 21,
			CLMgrAudioModeChanged = 22,
			CLMgrMicAdjustLevelMeter = 23,
			CLMgrMicAdjustProceedMeter = 24,
			CLMgrLineStateChangedMessageEx = 25,
			CLMgrPlaySoundFileDxProceedMeter = 26,
			CLMgrSIPRegistrationStateChanged = 27,
			CLMgrWaveFilePlayed = 28
		};


		private delegate void UIUpdateDelegate();					// update UI functions from other thread
		private delegate void UIStatusBarUpdateDelegate(int paused, string state, string server, string user);



		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			tsGeneral   = new TraceSwitch("General","General application tracing");
			bPaused     = false;
			bLoggedIn   = false;
			previousState = MISTATUS.MISTATUS_UNKNOWN;


			// event queue between UI and Worker Thread
			if (CEQueue == null)
				CEQueue = System.Collections.Queue.Synchronized(new System.Collections.Queue());



			// debug/trace application startup
			string[] cmdargs = System.Environment.GetCommandLineArgs();
			// Any first argument containing "d" in any case turns on file tracing, for example
			// "-d" or "/Debug".
			if (cmdargs.Length > 1 && cmdargs[1].ToLower().IndexOf("d") != -1)	// if parameter string contains "d" then enable debugging
			{
				EnableDebug(true);
			}
			menuItemDebug.Checked = IsDebugEnabled();	// Enable context menu item accordingly




			// find and print namespace when app was started to debug output
			string strDebug = "#### ";
			Assembly self = Assembly.GetExecutingAssembly();
			object[] objAttrs = self.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			if (objAttrs.Length > 0)
			{
				AssemblyTitleAttribute myAttribute = (AssemblyTitleAttribute) objAttrs[0];
				strDebug += myAttribute.Title;
			}
			strDebug += " " + self.GetName().Version.ToString();
			// This is logged at Error level so the startup line appears whenever tracing is on at
			// all.
			Out(tsGeneral,TraceLevel.Error,strDebug,"");
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItemRestore = new System.Windows.Forms.MenuItem();
			this.menuItemMinimize = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemLoginSettings = new System.Windows.Forms.MenuItem();
			this.menuItemDebug = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.checkBoxUseSpeedDials = new System.Windows.Forms.CheckBox();
			this.checkBoxInactiveLines = new System.Windows.Forms.CheckBox();
			this.checkedListBoxSpeedDials = new System.Windows.Forms.CheckedListBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanelPaused = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelMessengerState = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelState = new System.Windows.Forms.StatusBarPanel();
			this.checkBoxUpdMessenger = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonOptions = new System.Windows.Forms.Button();
			this.comboBoxApp = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label9 = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelAppName = new System.Windows.Forms.Label();
			this.labelCopyRight = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPaused)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelMessengerState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelState)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenu = this.contextMenu1;
			resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemRestore,
																						  this.menuItemMinimize,
																						  this.menuItem4,
																						  this.menuItemLoginSettings,
																						  this.menuItemDebug,
																						  this.menuItem3,
																						  this.menuItemExit});
			// 
			// menuItemRestore
			// 
			resources.ApplyResources(this.menuItemRestore, "menuItemRestore");
			this.menuItemRestore.Index = 0;
			this.menuItemRestore.Click += new System.EventHandler(this.menuItemRestore_Click);
			// 
			// menuItemMinimize
			// 
			this.menuItemMinimize.Index = 1;
			resources.ApplyResources(this.menuItemMinimize, "menuItemMinimize");
			this.menuItemMinimize.Click += new System.EventHandler(this.menuItemMinimize_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			resources.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// menuItemLoginSettings
			// 
			this.menuItemLoginSettings.Index = 3;
			resources.ApplyResources(this.menuItemLoginSettings, "menuItemLoginSettings");
			this.menuItemLoginSettings.Click += new System.EventHandler(this.menuItemLoginSettings_Click);
			// 
			// menuItemDebug
			// 
			this.menuItemDebug.Index = 4;
			resources.ApplyResources(this.menuItemDebug, "menuItemDebug");
			this.menuItemDebug.Click += new System.EventHandler(this.menuItemDebug_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 6;
			resources.ApplyResources(this.menuItemExit, "menuItemExit");
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// checkBoxUseSpeedDials
			// 
			resources.ApplyResources(this.checkBoxUseSpeedDials, "checkBoxUseSpeedDials");
			this.helpProvider1.SetHelpKeyword(this.checkBoxUseSpeedDials, resources.GetString("checkBoxUseSpeedDials.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkBoxUseSpeedDials, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxUseSpeedDials.HelpNavigator"))));
			this.checkBoxUseSpeedDials.Name = "checkBoxUseSpeedDials";
			this.helpProvider1.SetShowHelp(this.checkBoxUseSpeedDials, ((bool)(resources.GetObject("checkBoxUseSpeedDials.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxUseSpeedDials, resources.GetString("checkBoxUseSpeedDials.ToolTip"));
			this.checkBoxUseSpeedDials.CheckedChanged += new System.EventHandler(this.checkBoxUseSpeedDials_CheckedChanged);
			// 
			// checkBoxInactiveLines
			// 
			resources.ApplyResources(this.checkBoxInactiveLines, "checkBoxInactiveLines");
			this.helpProvider1.SetHelpKeyword(this.checkBoxInactiveLines, resources.GetString("checkBoxInactiveLines.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkBoxInactiveLines, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxInactiveLines.HelpNavigator"))));
			this.checkBoxInactiveLines.Name = "checkBoxInactiveLines";
			this.helpProvider1.SetShowHelp(this.checkBoxInactiveLines, ((bool)(resources.GetObject("checkBoxInactiveLines.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxInactiveLines, resources.GetString("checkBoxInactiveLines.ToolTip"));
			this.checkBoxInactiveLines.CheckedChanged += new System.EventHandler(this.checkBoxInactiveLines_CheckedChanged);
			// 
			// checkedListBoxSpeedDials
			// 
			resources.ApplyResources(this.checkedListBoxSpeedDials, "checkedListBoxSpeedDials");
			this.checkedListBoxSpeedDials.CheckOnClick = true;
			this.helpProvider1.SetHelpKeyword(this.checkedListBoxSpeedDials, resources.GetString("checkedListBoxSpeedDials.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkedListBoxSpeedDials, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkedListBoxSpeedDials.HelpNavigator"))));
			this.checkedListBoxSpeedDials.Name = "checkedListBoxSpeedDials";
			this.helpProvider1.SetShowHelp(this.checkedListBoxSpeedDials, ((bool)(resources.GetObject("checkedListBoxSpeedDials.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkedListBoxSpeedDials, resources.GetString("checkedListBoxSpeedDials.ToolTip"));
			this.checkedListBoxSpeedDials.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSpeedDials_ItemCheck);
			// 
			// statusBar1
			// 
			resources.ApplyResources(this.statusBar1, "statusBar1");
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanelPaused,
																						  this.statusBarPanelMessengerState,
																						  this.statusBarPanelState});
			this.helpProvider1.SetShowHelp(this.statusBar1, ((bool)(resources.GetObject("statusBar1.ShowHelp"))));
			this.statusBar1.ShowPanels = true;
			// 
			// statusBarPanelPaused
			// 
			this.statusBarPanelPaused.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			resources.ApplyResources(this.statusBarPanelPaused, "statusBarPanelPaused");
			// 
			// statusBarPanelMessengerState
			// 
			this.statusBarPanelMessengerState.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			resources.ApplyResources(this.statusBarPanelMessengerState, "statusBarPanelMessengerState");
			// 
			// statusBarPanelState
			// 
			this.statusBarPanelState.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			resources.ApplyResources(this.statusBarPanelState, "statusBarPanelState");
			// 
			// checkBoxUpdMessenger
			// 
			resources.ApplyResources(this.checkBoxUpdMessenger, "checkBoxUpdMessenger");
			this.helpProvider1.SetHelpKeyword(this.checkBoxUpdMessenger, resources.GetString("checkBoxUpdMessenger.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkBoxUpdMessenger, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxUpdMessenger.HelpNavigator"))));
			this.checkBoxUpdMessenger.Name = "checkBoxUpdMessenger";
			this.helpProvider1.SetShowHelp(this.checkBoxUpdMessenger, ((bool)(resources.GetObject("checkBoxUpdMessenger.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxUpdMessenger, resources.GetString("checkBoxUpdMessenger.ToolTip"));
			this.checkBoxUpdMessenger.CheckedChanged += new System.EventHandler(this.checkBoxUpdMessenger_CheckedChanged);
			// 
			// buttonOptions
			// 
			resources.ApplyResources(this.buttonOptions, "buttonOptions");
			this.helpProvider1.SetHelpKeyword(this.buttonOptions, resources.GetString("buttonOptions.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.buttonOptions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonOptions.HelpNavigator"))));
			this.buttonOptions.Name = "buttonOptions";
			this.helpProvider1.SetShowHelp(this.buttonOptions, ((bool)(resources.GetObject("buttonOptions.ShowHelp"))));
			this.toolTip1.SetToolTip(this.buttonOptions, resources.GetString("buttonOptions.ToolTip"));
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// comboBoxApp
			// 
			resources.ApplyResources(this.comboBoxApp, "comboBoxApp");
			this.comboBoxApp.DisplayMember = "ControlledApp";
			this.comboBoxApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxApp.DropDownWidth = 224;
			this.helpProvider1.SetHelpKeyword(this.comboBoxApp, resources.GetString("comboBoxApp.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.comboBoxApp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxApp.HelpNavigator"))));
			this.comboBoxApp.Items.AddRange(new object[] {
															 resources.GetString("comboBoxApp.Items"),
															 resources.GetString("comboBoxApp.Items1"),
															 resources.GetString("comboBoxApp.Items2"),
															 resources.GetString("comboBoxApp.Items3"),
															 resources.GetString("comboBoxApp.Items4"),
															 resources.GetString("comboBoxApp.Items5")});
			this.comboBoxApp.Name = "comboBoxApp";
			this.helpProvider1.SetShowHelp(this.comboBoxApp, ((bool)(resources.GetObject("comboBoxApp.ShowHelp"))));
			this.toolTip1.SetToolTip(this.comboBoxApp, resources.GetString("comboBoxApp.ToolTip"));
			this.comboBoxApp.ValueMember = "ControlledApp";
			this.comboBoxApp.SelectedIndexChanged += new System.EventHandler(this.comboBoxApp_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Name = "label3";
			this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.ContextMenu = this.contextMenu1;
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.helpProvider1.SetHelpKeyword(this.tabControl1, resources.GetString("tabControl1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tabControl1, resources.GetString("tabControl1.HelpString"));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.helpProvider1.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.buttonOptions);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.comboBoxApp);
			this.tabPage2.Controls.Add(this.pictureBox3);
			this.tabPage2.Controls.Add(this.checkBoxUseSpeedDials);
			this.tabPage2.Controls.Add(this.checkBoxInactiveLines);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.checkedListBoxSpeedDials);
			this.tabPage2.Controls.Add(this.pictureBox6);
			this.tabPage2.Controls.Add(this.label10);
			this.helpProvider1.SetHelpKeyword(this.tabPage2, resources.GetString("tabPage2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tabPage2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage2.HelpNavigator"))));
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.helpProvider1.SetShowHelp(this.tabPage2, ((bool)(resources.GetObject("tabPage2.ShowHelp"))));
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Name = "pictureBox1";
			this.helpProvider1.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
			this.pictureBox1.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Name = "label4";
			this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Name = "label2";
			this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.helpProvider1.SetShowHelp(this.pictureBox3, ((bool)(resources.GetObject("pictureBox3.ShowHelp"))));
			this.pictureBox3.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.helpProvider1.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
			// 
			// pictureBox6
			// 
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox6.Name = "pictureBox6";
			this.helpProvider1.SetShowHelp(this.pictureBox6, ((bool)(resources.GetObject("pictureBox6.ShowHelp"))));
			this.pictureBox6.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Name = "label10";
			this.helpProvider1.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.labelVersion);
			this.tabPage1.Controls.Add(this.labelAppName);
			this.tabPage1.Controls.Add(this.labelCopyRight);
			this.tabPage1.Controls.Add(this.pictureBox4);
			this.tabPage1.Controls.Add(this.checkBoxUpdMessenger);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.pictureBox2);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.pictureBox5);
			this.helpProvider1.SetHelpKeyword(this.tabPage1, resources.GetString("tabPage1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tabPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tabPage1, resources.GetString("tabPage1.HelpString"));
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.helpProvider1.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
			// 
			// labelVersion
			// 
			this.labelVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			this.helpProvider1.SetShowHelp(this.labelVersion, ((bool)(resources.GetObject("labelVersion.ShowHelp"))));
			// 
			// labelAppName
			// 
			this.labelAppName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelAppName, "labelAppName");
			this.labelAppName.Name = "labelAppName";
			this.helpProvider1.SetShowHelp(this.labelAppName, ((bool)(resources.GetObject("labelAppName.ShowHelp"))));
			// 
			// labelCopyRight
			// 
			this.labelCopyRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelCopyRight, "labelCopyRight");
			this.labelCopyRight.Name = "labelCopyRight";
			this.helpProvider1.SetShowHelp(this.labelCopyRight, ((bool)(resources.GetObject("labelCopyRight.ShowHelp"))));
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.helpProvider1.SetShowHelp(this.pictureBox4, ((bool)(resources.GetObject("pictureBox4.ShowHelp"))));
			this.pictureBox4.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Name = "pictureBox2";
			this.helpProvider1.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
			this.pictureBox2.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox5.Name = "pictureBox5";
			this.helpProvider1.SetShowHelp(this.pictureBox5, ((bool)(resources.GetObject("pictureBox5.ShowHelp"))));
			this.pictureBox5.TabStop = false;
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusBar1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelPaused)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelMessengerState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelState)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Visual styles must be enabled before the first form is created for them to apply.
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}

		private void LoadConfig()
		{
			try
			{
				if (File.Exists(ConfigFilename))
				{
					// The unknown-node and unknown-attribute handlers are empty, so extra XML
					// content is ignored rather than reported.
					XmlSerializer serializer = new XmlSerializer(typeof(IpPbxMPCConfig));
					serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
					serializer.UnknownAttribute +=new XmlAttributeEventHandler(serializer_UnknownAttribute);

					// FileMode.Open fails if the file vanished after the Exists check. That
					// failure is caught below and defaults are used.
					using (FileStream fs = new FileStream(ConfigFilename, FileMode.Open))
					{
						Config	  = (IpPbxMPCConfig) serializer.Deserialize(fs);
						fs.Close();
					}

					// Fixture: migrate old configuration, add new applications with default values
					if (Config.Apps.Length == 3)	// from version 1.2.2.x
					{
						IpPbxApp[] newApps = new IpPbxApp[6];
						newApps[0] = new IpPbxNoneApp();
						newApps[1] = Config.Apps[0];
						newApps[2] = Config.Apps[1];
						newApps[3] = Config.Apps[2];
						newApps[4] = new IpPbxWMP();
						newApps[5] = new IpPbxSoundbBridge();
						Config.Apps = newApps;
					}
					else if (Config.Apps.Length == 4)
					{
						IpPbxApp[] newApps = new IpPbxApp[6];
						newApps[0] = Config.Apps[0];
						newApps[1] = Config.Apps[1];
						newApps[2] = Config.Apps[2];
						newApps[3] = Config.Apps[3];
						newApps[4] = new IpPbxWMP();
						newApps[5] = new IpPbxSoundbBridge();
						Config.Apps = newApps;
					}
					else if (Config.Apps.Length == 5)
					{
						IpPbxApp[] newApps = new IpPbxApp[6];
						newApps[0] = Config.Apps[0];
						newApps[1] = Config.Apps[1];
						newApps[2] = Config.Apps[2];
						newApps[3] = Config.Apps[3];
						newApps[4] = Config.Apps[4];
						newApps[5] = new IpPbxSoundbBridge();
						Config.Apps = newApps;
					}
					// all other						=> default configuration
					if (Config.Apps.Length != 6)
					{
						CreateDefaultConfig();
					}
					// 6 apps, but not in correct order	=> default configuration
					else
					{
						// Any type mismatch replaces the whole Config with defaults, so all loaded
						// settings are lost, including server and speed-dial choices.
						if (!(Config.Apps[0] is IpPbxNoneApp)) 		CreateDefaultConfig();
						if (!(Config.Apps[1] is IpPbxGeneric)) 		CreateDefaultConfig();
						if (!(Config.Apps[2] is IpPbxWinamp)) 		CreateDefaultConfig();
						if (!(Config.Apps[3] is IpPbxBrowseAmp))	CreateDefaultConfig();
						if (!(Config.Apps[4] is IpPbxWMP)) 			CreateDefaultConfig();
						if (!(Config.Apps[5] is IpPbxSoundbBridge)) CreateDefaultConfig();
					}
				}
				else
				{
					CreateDefaultConfig();
				}
			}
			catch (Exception e)
			{
				Out(tsGeneral,TraceLevel.Error,"LoadConfig",e.ToString());
				if (e.InnerException != null) 	Out(tsGeneral,TraceLevel.Error,"LoadConfig",e.InnerException.ToString());
				// Any read or parse error falls back to defaults, so Config is never null after
				// LoadConfig.
				CreateDefaultConfig();	// save crash
			}
		}

		private void CreateDefaultConfig()
		{

			Config = new IpPbxMPCConfig();
			Config.ControlledApplication = IpPbxMPCConfig.ControlledApp.None;

			Config.Apps  = new IpPbxApp[6];
			Config.Apps[0] = new IpPbxNoneApp();
			Config.Apps[1] = new IpPbxGeneric();
			Config.Apps[2] = new IpPbxWinamp();
			Config.Apps[3] = new IpPbxBrowseAmp();
			Config.Apps[4] = new IpPbxWMP();
			Config.Apps[5] = new IpPbxSoundbBridge();

			// BrowseAmp is the only application given defaults here. Its pause and resume both use
			// the local web interface on port 888.
			IpPbxBrowseAmp ba = (IpPbxBrowseAmp)Config.Apps[3];
			ba.PauseURL   = "http://localhost:888/index.html?pause";
			ba.UnPauseURL = "http://localhost:888/index.html?playifnotplaying";

			Config.UpdateMessengerStatus = false;
		}

		protected void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
		{
		}

		protected void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
		{
		}

		private void SaveConfig()
		{
			Out(tsGeneral,TraceLevel.Verbose,"SaveConfig","");
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(IpPbxMPCConfig));
				// StreamWriter overwrites the whole file. If Serialize throws, the writer is still
				// closed.
				using (TextWriter writer = new StreamWriter(ConfigFilename))
				{
					serializer.Serialize(writer, Config);
					writer.Close();
				}
			}
			catch(Exception e)
			{
				Out(tsGeneral,TraceLevel.Error,"SaveConfig",e.ToString());
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void comboBoxApp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo item order must match the ControlledApp enum order and the Apps array
			// order, because the index is cast directly.
			Config.ControlledApplication = (IpPbxMPCConfig.ControlledApp) comboBoxApp.SelectedIndex;
			buttonOptions.Enabled = Config[Config.ControlledApplication].HasOptions();
		}

// ##################################################################################################################
// CTI CLIENT NOTIFICATION functions #################################################################################
// ##################################################################################################################

		// Attention: This function is called from client thread context so only put
		// the event into the synchronized queue.
		// Thread safety is based on a synchronized queue and one single implicitly 
		// defined mutex for all potential worker threads.
		private void OnLineMgrNotification(int msg, int param)
		{
			CLMgrMessages ntf     = (CLMgrMessages)msg;
			string		  sMember = "OnLineMgrNotification(" +  ntf + "," + param + ")";
			Out(tsGeneral,TraceLevel.Verbose,sMember,"queue event");

			// Filter the CTI client events
			// Currently only: LineState and NameKey only
			// Others can be simply added.
			if (ntf == CLMgrMessages.CLMgrLineStateChangedMessage ||
				ntf == CLMgrMessages.CLMgrNameKeyStateChangedMessage)
			{
				// Event to the queue
				CEQueue.Enqueue(new ClientEvent(this,ntf,param));

				// Queue some work for the threadpool 
				if (!ThreadPool.QueueUserWorkItem(new WaitCallback(WorkItemFunc)))
				{
					Out(tsGeneral,TraceLevel.Error,sMember,"Could not queue work item");
				}
			}
		}

		// this function is the one that will be called by the threadpool
		// it can access all data members (*), only needs to ensure thread synchronization
		// (*) public members ...
		private static void WorkItemFunc(Object stateInfo)
		{
			// Remove one entry from the command queue
			ClientEvent ce;
			// Each work item removes exactly one event, matching the one Enqueue per
			// QueueUserWorkItem in OnLineMgrNotification. The queue is FIFO, so events are taken
			// in arrival order even if pool threads start in a different order. Holding the single
			// static SyncRoot lock while processing runs one ProcessLineMgrNotification at a time,
			// so bPaused and previousState are never updated by two threads at once.
			lock(CEQueue.SyncRoot)
			{
				ce = (ClientEvent)CEQueue.Dequeue();
				// Call the respective UI class ...
				ce.Form.ProcessLineMgrNotification(ce);		// call of non-static methods in UI class
			}
		}

		private void ProcessLineMgrNotification(ClientEvent ce)
		{
			string sMember = "ProcessLineMgrNotification(" +  ce.Msg + "," + ce.Param + ") ";
			Out(tsGeneral,TraceLevel.Verbose,sMember,"start");

			bool	bAllLinesInactive = true;
			bool	bAllSpeedDialsInactive = true;

			// non-active lines monitored ?
			if ((Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey) != 0)
			{
				bAllLinesInactive = AllLinesInactive(ce.Param);	// set if this one is "on the phone"
			}

			// any Speedial key monitored ?
			if ((Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState) != 0)
			{
				if ((SpeedDialKeys == null) || (SpeedDialKeys.Length == 0))
				{
					InitSpeedDialNames();
				}
				// Every monitored key is asked, whichever line or key the notification is about, so
				// that a key still in use keeps the player paused.
				bAllSpeedDialsInactive = AllSpeedDialsInactive();
			}

			// Only check Speed dial inactivity only if speed dial monitoring is on
			// Only check Line inactivity only if line monitoring is on

			bool bInactive = true;
			// This stays false when neither event type is monitored, and then the player is left
			// alone. The messenger update below still runs.
			bool bCheck    = false;
			// both monitored
			if ((Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey) != 0 &&
				(Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState) != 0)
			{
				bInactive = bAllLinesInactive && bAllSpeedDialsInactive;
				bCheck    = true;
			}
			// only lines monitored
			else if ((Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey) != 0 &&
					 (Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState) == 0)
			{
				bInactive = bAllLinesInactive;
				bCheck    = true;
			}
			// only speedials monitored
			else if ((Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey) == 0  &&
					 (Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState) != 0)
			{
				bInactive = bAllSpeedDialsInactive;
				bCheck    = true;
			}

			Out(tsGeneral,TraceLevel.Verbose,sMember,"bStateChange=" + bCheck + " bPaused= " + bPaused + " bInactive= " + bInactive);

			// The transitions are: not paused and a line active leads to Pause; paused and
			// everything inactive leads to UnPause. Any other combination keeps the current state.
			if (bCheck)
			{
				// active
				if (bPaused == false && bInactive == false)
				{
					Config[Config.ControlledApplication].Pause();
					UpdateStatusBar(1);                          	// update UI StatusBar
					bPaused = true;
					Out(tsGeneral,TraceLevel.Verbose,sMember,"Set \"Paused\"");
				}
				// inactive
				else if (bPaused == true)
				{
					// restart
					if(bInactive == true)
					{
						Config[Config.ControlledApplication].UnPause();
						UpdateStatusBar(0);
						bPaused = false;
						Out(tsGeneral,TraceLevel.Verbose,sMember,"Set \"UnPaused\"");
					}
				}
			}

			UpdateMessenger(AnyLineActive());
			Out(tsGeneral,TraceLevel.Verbose,sMember,"end");
		}

		private bool AllLinesInactive(int LineId)
		{
			string sMember = "AllLinesInactive()";
			string lines    = "LS: ";		// to make debug output shorter
			bool   bAllInactive = true;

			if (clmgr != null)
			{
				for (int i = 0; i < clmgr.DispNumberOfLines; i++)
				{
					ClientLine		 cl = (ClientLine) clmgr.DispGetLine(i);
					if (cl != null)
					{
						CLMgrLineStates line = (CLMgrLineStates)cl.DispState;
						lines += " " + line.ToString();
						// Just check any line if it is not 
						//    idle (0), incoming (3), complete (14) and don't care
						switch (line)
						{
							case CLMgrLineStates.cmsIDLE		: continue;
							case CLMgrLineStates.cmsINCOMING	: continue;
							case CLMgrLineStates.cmsCOMPLETE	: continue;
						default										: bAllInactive = false;
																  break;
						}	// switch state
						if (!bAllInactive)	break;
					}		// if cl
				}			// for
			}				// if clrmgr
			Out(tsGeneral,TraceLevel.Verbose,sMember,"result:  " + bAllInactive + " LineStates: "+ lines);
			return bAllInactive;
		}

		private bool AnyLineActive()
		{
			string sMember = "AnyLineActive()";
			string lines    = "LS: ";		// to make debug output shorter
			bool   bAnyLineActive = false;

			if (clmgr != null)
			{
				for (int i = 0; i < clmgr.DispNumberOfLines; i++)
				{
					// Unlike AllLinesInactive, this loop has no null check on the line before
					// reading DispState.
					ClientLine		 cl = (ClientLine) clmgr.DispGetLine(i);
					CLMgrLineStates line = (CLMgrLineStates)cl.DispState;
					lines += " " + line.ToString();
					switch (line)
					{
						case CLMgrLineStates.cmsALERTING			:
						case CLMgrLineStates.cmsHOOKEDTHENBUSY		:
						case CLMgrLineStates.cmsDIALING				:
						case CLMgrLineStates.cmsOFFERING			:
						case CLMgrLineStates.cmsQUEUED				:
						case CLMgrLineStates.cmsPROCEED				:
						case CLMgrLineStates.cmsMERGEDALERTING		:
						case CLMgrLineStates.cmsTRANSFERALERTING	:
						case CLMgrLineStates.cmsQUEUEDLC			:
						case CLMgrLineStates.cmsCOMPLAINING			:
						case CLMgrLineStates.cmsPENDUNPARK			:
						case CLMgrLineStates.cmsWRAPINGCONFERENCE	:
						case CLMgrLineStates.cmsDISCONNECTING		:
						case CLMgrLineStates.cmsREASONABLE			: bAnyLineActive = true;
																	  break;
						default										: break;
					}
					if (bAnyLineActive)	break;
				}
			}
			Out(tsGeneral,TraceLevel.Verbose,sMember,"result: " + bAnyLineActive + " LineStates: "+ lines);
			return bAnyLineActive;
		}

		private bool AllSpeedDialsInactive()
		{
			string sMember = "AllSpeedDialsInactive() ";
			bool bAllInactive = true;

			// clmgr is used without a null check. This is reached only after speed dials were
			// initialised from clmgr.
			foreach (int sdIndex in Config.SpeedDialKeys)
			{
				if (clmgr.DispSpeedDialState(sdIndex) == (int)(CLMgrSpeedDialStates.cmsSDKEY_IN_USE))
				{
					bAllInactive = false;
					break;
				}
			}
			Out(tsGeneral,TraceLevel.Verbose,sMember,"result: " + bAllInactive);
			return bAllInactive;
		}

		private void notifyIcon1_DoubleClick(object sender, System.EventArgs e)
		{
			WindowState	  = FormWindowState.Normal;
			Activate();
		}

		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				// When minimised, the window lives only in the tray, and the menu shows Restore
				// instead of Minimize.
				ShowInTaskbar = false;
				menuItemMinimize.Enabled = false;
				menuItemRestore.Enabled = true;
			}
			else
			{
				ShowInTaskbar = true;
				menuItemMinimize.Enabled = true;
				menuItemRestore.Enabled = false;
			}
		}

		private void buttonOptions_Click(object sender, System.EventArgs e)
		{
			Config[Config.ControlledApplication].ShowOptionsDlg();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// The config folder under the user's application data is created on first run, before
			// any load or save.
			dir += "\\IpPbx";
			if(!Directory.Exists(dir))	Directory.CreateDirectory(dir);
			ConfigFilename = dir + "\\IpPbxMPCConfig.xml";
			LoadConfig();

			// A saved enum value outside the combo range is ignored, and the combo then keeps no
			// selection.
			if ((comboBoxApp.Items.Count > (int)Config.ControlledApplication) &&
				(0 <= (int)Config.ControlledApplication) )
			{
				// Setting SelectedIndex fires comboBoxApp_SelectedIndexChanged, which writes the
				// value back to Config and enables the Options button.
				comboBoxApp.SelectedIndex = (int)Config.ControlledApplication;
			}

			// The settings page stays disabled until login succeeds, so monitoring options cannot
			// be changed without a connection.
			bLoggedIn = ConnectAndLogin();
			if (!bLoggedIn)
			{
				tabPage2.Enabled = false;
			}
			else
			{
				tabPage2.Enabled = true;
			}

			// read application name and version
			Assembly info = Assembly.GetExecutingAssembly();
			object[] objAttrs = info.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			if (objAttrs.Length > 0)
			{
				AssemblyTitleAttribute myAttribute = (AssemblyTitleAttribute) objAttrs[0];
				labelAppName.Text = myAttribute.Title;
			}
			objAttrs = info.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			if (objAttrs.Length > 0)
			{
				AssemblyCopyrightAttribute myAttr = (AssemblyCopyrightAttribute) objAttrs[0];
				labelCopyRight.Text  = myAttr.Copyright;
			}
			labelVersion.Text = info.GetName().Version.ToString();

		}

// ##################################################################################################################
// UI update Methods #################################################################################################
// ##################################################################################################################

		private void InitSpeedDialNames()
		{
			int nbr = clmgr.DispNumberOfSpeedDials;
			if (nbr > 0)
			{
				// The array is sized to the full key count but filled only with named keys. With
				// 10 keys of which 4 have names, slots 0..3 hold keys and slots 4..9 stay null.
				SpeedDialKeys = new SpeedDialKey[nbr];
				int n = 0;
				for (int i = 0; i < nbr; i++)
				{
					// Keys with an empty name are skipped, so they can never be shown or
					// monitored.
					if (clmgr.DispSpeedDialName(i) != "")
					{
						SpeedDialKey kn = new SpeedDialKey();
						kn.Index  = i;
						kn.Name   = clmgr.DispSpeedDialName(i);
						kn.Number = clmgr.DispSpeedDialNumber(i);
						SpeedDialKeys[n] = kn;
						n++;
					}
				}
				InitSpeeddialListBox();
			}
		}

  		private void InitSpeeddialListBox()
		{
			// BeginInvoke is asynchronous, so on a worker thread this returns before the list box
			// is filled.
			if ( checkedListBoxSpeedDials.InvokeRequired )
			{
				// Windows forms controls are not thread-safe so access to controls from non UI
				// threads needs to be "marshalled" over to the thread that owns the control. 
				// Use the Control.Invoke or Control.BeginInvoke methods to marshal over the call 
				// to the owning thread.
				checkedListBoxSpeedDials.BeginInvoke(new UIUpdateDelegate(UIInitSpeeddialListBox));
				return;
			}
			// invoke or direct call, i don't care
			UIInitSpeeddialListBox();
		}

		private void UIInitSpeeddialListBox()
		{
			checkedListBoxSpeedDials.Items.Clear();
			foreach(SpeedDialKey sdk in SpeedDialKeys)
			{
				if (sdk != null)
				{
					checkedListBoxSpeedDials.Items.Add(sdk,Config.SpeedDialMonitored(sdk.Index));
				}
			}
		}

		private void UpdateStatusBar(int paused, string state, string server, string user)
		{
			if ( statusBar1.InvokeRequired )
			{
				// Windows forms controls are not thread-safe so access to controls from non UI
				// threads needs to be "marshalled" over to the thread that owns the control. 
				// Use the Control.Invoke or Control.BeginInvoke methods to marshal over the call 
				// to the owning thread.
				statusBar1.BeginInvoke(new UIStatusBarUpdateDelegate(UIUpdateStatusBar),new object[]{paused,state,server,user});
				return;
			}
			// invoke or direct call, i don't care
			UIUpdateStatusBar(paused, state, server, user);
		}

		private void UIUpdateStatusBar(int paused, string state, string server, string user)
		{
			if (paused == 1)
			{
				statusBarPanelPaused.Text	 	= "Paused";
			}
			else if (paused == 0)
			{
				statusBarPanelPaused.Text	 	= "";
			}
			if (state != null)	statusBarPanelState.Text		= state;
			if (server != null && user != null)
			{
				statusBarPanelState.ToolTipText = "Server: " + server + ", User: " + user;
			}
			else if (state != null)
			{
				statusBarPanelState.ToolTipText = "";
			}
			UpdateNotifyIconTooltip();
		}

		private void UpdateStatusBar(int paused)
		{
			// null leaves the state text and its tooltip unchanged
			UpdateStatusBar(paused,null,null,null);
		}

		private void UpdateStatusBar(string state, string server, string user)
		{
			// -1 matches neither branch in UIUpdateStatusBar, so the paused panel keeps its text.
			UpdateStatusBar(-1,state,server,user);   // -1 to left "paused" message unchanged
		}

// ##################################################################################################################
// Button Handler   ##################################################################################################
// ##################################################################################################################

		private void checkBoxUseSpeedDials_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxUseSpeedDials.Checked == true)
			{
				checkedListBoxSpeedDials.Enabled = true;
				Config.EventsToReactOn |= IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState;
				InitSpeedDialNames();
			}
			else
			{
				checkedListBoxSpeedDials.Enabled = false;
				Config.EventsToReactOn &= ~IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState;
			}
		}

		private void checkBoxInactiveLines_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxInactiveLines.Checked == true)
			{
				Config.EventsToReactOn |= IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey;
			}
			else
			{
				Config.EventsToReactOn &= ~IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey;
			}
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Out(tsGeneral,TraceLevel.Verbose,"MainForm_Closing","");
			// The list is only copied back when it was filled. Otherwise the speed-dial keys
			// loaded from the file are kept unchanged.
			if (Config != null && checkedListBoxSpeedDials.Items.Count > 0)
			{
				Config.SpeedDialKeys.Clear();
				// copy checked items into config list (sorted)
				foreach(SpeedDialKey kd in checkedListBoxSpeedDials.CheckedItems)
				{
					Config.SpeedDialKeys.Add(kd.Index);
				}
			}
			SaveConfig();
			if (UserID != 0)
			{
				clmgr.DispReleaseUser(UserID);
			}
		}
		private void checkedListBoxSpeedDials_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// e.Index is a list-box position. It lines up with SpeedDialKeys because the list is
			// built from the non-null entries in array order, and nulls only occur after the last
			// filled slot.
			SpeedDialKey sdk = SpeedDialKeys[e.Index];
			if (sdk == null)
			{
				return;
			}

			// Checking the monitored state first keeps Config.SpeedDialKeys free of duplicates
			// when the list box is refilled with items already checked.
			if (Config.SpeedDialMonitored(sdk.Index) == false &&
				e.NewValue == CheckState.Checked)
			{
				Config.SpeedDialKeys.Add(sdk.Index);
			}
			else if (Config.SpeedDialMonitored(sdk.Index) == true &&
				e.NewValue == CheckState.Unchecked)
			{
				// Only the first occurrence is removed. IndexOf returns -1 when the key is absent,
				// and then nothing changes.
				int nIndex = Config.SpeedDialKeys.IndexOf(sdk.Index);
				if (nIndex != -1)
				{
					Config.SpeedDialKeys.RemoveAt(nIndex);
				}
			}
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void UpdateMessenger(bool bOnThePhone)
		{
			string sMember = "UpdateMessenger(" + bOnThePhone + ")";
			Out(tsGeneral,TraceLevel.Verbose,sMember,"prevstate=" + previousState);

			if (mess != null)
			{
				// set busy, (save current if not busy yet)
				if (bOnThePhone == true)
				{
					// The messenger status is saved only once per call. Later active events find
					// previousState already set and leave the user's saved status untouched.
					if (previousState == MISTATUS.MISTATUS_UNKNOWN)
					{
						previousState = mess.MyStatus;
						Out(tsGeneral,TraceLevel.Verbose,sMember,"Set previousState = " + previousState);
						mess.MyStatus = MISTATUS.MISTATUS_ON_THE_PHONE;
						Out(tsGeneral,TraceLevel.Verbose,sMember,"Set MessengerState = MISTATUS_ON_THE_PHONE");
					}
				}
				// set to previous state only if still in state "on the phone"
				else
				{
					// restore previous state only possible for some states
					if (previousState == MISTATUS.MISTATUS_AWAY 			||
						previousState == MISTATUS.MISTATUS_BE_RIGHT_BACK 	||
						previousState == MISTATUS.MISTATUS_BUSY 			||
						previousState == MISTATUS.MISTATUS_INVISIBLE 		||
						previousState == MISTATUS.MISTATUS_ON_THE_PHONE 	||
						previousState == MISTATUS.MISTATUS_ONLINE      		||
						previousState == MISTATUS.MISTATUS_OUT_TO_LUNCH)
					{
						mess.MyStatus = previousState;
						Out(tsGeneral,TraceLevel.Verbose,sMember,"Set MessengerState = " + previousState);
						// previousState goes back to unknown so that the next call starts a fresh save
						// of the status.
						previousState = MISTATUS.MISTATUS_UNKNOWN;
					}
					// this one is not possible
					else if (previousState == MISTATUS.MISTATUS_IDLE)
					{
						mess.MyStatus = MISTATUS.MISTATUS_ONLINE;
						Out(tsGeneral,TraceLevel.Verbose,sMember,"Set MessengerState = " + previousState);
						previousState = MISTATUS.MISTATUS_UNKNOWN;
					}
				}
			}
			else
			{
				Out(tsGeneral,TraceLevel.Verbose,sMember,"no messenger, do nothing");
			}
		}

		private void Out(System.Diagnostics.TraceSwitch ts, System.Diagnostics.TraceLevel minLevel, string func, string s)
		{
			// The message is written only when the switch level is at least minLevel. Error
			// messages appear at most levels, Verbose only at the highest.
			if (ts.Level >= minLevel)
			{
				DateTime dt	= DateTime.Now;
				// func is padded to 60 characters so messages line up. For example, "SaveConfig"
				// is followed by 50 spaces before s.
				string str = dt.ToString("T") + " " + func.PadRight(debugcolumn) + s;
				Trace.WriteLine(str);
			}
		}

// ##################################################################################################################
// Event Handler from other form Classes #############################################################################
// ##################################################################################################################

		private string MessStateString(MISTATUS mis)
		{
			string str = "MSN: ";

			switch(mis)
			{
			case MISTATUS.MISTATUS_UNKNOWN   			: str += "Unknown";
														  break;

			case MISTATUS.MISTATUS_OFFLINE   			: str += "Offline";
														  break;

			case MISTATUS.MISTATUS_ONLINE    			: str += "Online";
														  break;

			case MISTATUS.MISTATUS_AWAY      			: str += "Away";
														  break;

			case MISTATUS.MISTATUS_BE_RIGHT_BACK 		: str += "Be right back";
														  break;

			case MISTATUS.MISTATUS_BUSY                 : str += "Busy";
														  break;

			case MISTATUS.MISTATUS_IDLE                 : str += "Idle";
														  break;

			case MISTATUS.MISTATUS_INVISIBLE            : str += "Invisible";
														  break;

			case MISTATUS.MISTATUS_ON_THE_PHONE         : str += "On the phone";
														  break;

			case MISTATUS.MISTATUS_OUT_TO_LUNCH         : str += "Out to lunch";
														  break;

			case MISTATUS.MISTATUS_LOCAL_FINDING_SERVER       : str += "Finding server";
														  break;

			case MISTATUS.MISTATUS_LOCAL_CONNECTING_TO_SERVER           : str += "Connecting";
														  break;

			case MISTATUS.MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER        : str += "Synchronizing";
														  break;

			case MISTATUS.MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER        : str += "Disconnecting";
														  break;

			default                                     : str += "Unknown";
														  break;
			}
			return str;
		}

		private void OnMessengerStatusChanged(int x, MISTATUS mis)
		{
			statusBarPanelMessengerState.Text = MessStateString(mis);
			UpdateNotifyIconTooltip();
			Out(tsGeneral,TraceLevel.Verbose,"OnMessengerStatusChanged",statusBarPanelMessengerState.Text);
		}

		private void menuItemLoginSettings_Click(object sender, System.EventArgs e)
		{
			AdvancedDlg aDlg = new AdvancedDlg();
			aDlg.ServerName = Config.ServerName;
			aDlg.FallbackServer = Config.FallbackServerName;
			aDlg.AutoServerSelection = Config.AutoServerSelection;
			aDlg.UseUserName 		= Config.UseUserName;
			aDlg.UserName 			= Config.UserName;
			aDlg.SelfLogin			= Config.SelfLogin;

			DialogResult res = aDlg.ShowDialog(this);
			if (res == DialogResult.OK)
			{
				// Login is repeated only when a login-related field actually changed. Pressing OK
				// with no changes keeps the current connection.
				bool bChanged = (Config.ServerName 				!= aDlg.ServerName ||
								 Config.FallbackServerName 		!= aDlg.FallbackServer ||
								 Config.AutoServerSelection 	!= aDlg.AutoServerSelection ||
			     				 Config.UseUserName 			!=  aDlg.UseUserName ||
								 Config.UserName 				!=  aDlg.UserName ||
								 Config.SelfLogin 				!=  aDlg.SelfLogin);
				// apply changes
				Config.ServerName        = aDlg.ServerName;
				Config.FallbackServerName        = aDlg.FallbackServer;
				Config.AutoServerSelection       = aDlg.AutoServerSelection;
				Config.UseUserName       = aDlg.UseUserName;
				Config.UserName          = aDlg.UserName;
				Config.SelfLogin         = aDlg.SelfLogin;
				// changes need relogin ?
				if (bChanged)
				{
					if (ConnectAndLogin())
					{
						tabPage2.Enabled = true;
					}
					else
					{
						tabPage2.Enabled = false;
					}
				}
			}
		}

		private void menuItemRestore_Click(object sender, System.EventArgs e)
		{
			WindowState	  = FormWindowState.Normal;
			Activate();
		}

		private void menuItemMinimize_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuItemDebug_Click(object sender, System.EventArgs e)
		{
			if (menuItemDebug.Checked == true)
			{
				menuItemDebug.Checked = false;
				EnableDebug(false);
			}
			else
			{
				menuItemDebug.Checked = true;
				EnableDebug(true);
			}
		}

		private bool IsDebugEnabled()
		{
			// Debug is reported as on whenever any non-default listener exists, including ones not
			// added by EnableDebug.
			foreach (TraceListener tl in Trace.Listeners)
			{
				if (!(tl is DefaultTraceListener))
				{
					return true;
				}
			}
			return false;
		}

		private void EnableDebug(bool bEnable)
		{
			string sMember = "EnableDebug";

			if (bEnable == true)
			{
				// find temp directory for debug output
				string sTempPath = Environment.GetEnvironmentVariable("TEMP");
				if (sTempPath == null || sTempPath.Length == 0)
				{
					sTempPath = Environment.GetEnvironmentVariable("TMP");
				}
				if (sTempPath != null && sTempPath.Length > 0)
				{
					// A trailing backslash is added only when missing. "C:\Temp" becomes
					// "C:\Temp\IpPbxController.log".
					if (sTempPath.LastIndexOf(@"\") != sTempPath.Length-1)
					{
						sTempPath += @"\";
					}
					sTempPath += "IpPbxController.log";

					try
					{
						// Any listener other than the default counts as already enabled, so a
						// second file listener is never added.
						foreach (TraceListener tl in Trace.Listeners)
						{
							if (!(tl is DefaultTraceListener))
							{
								return;		// don't add double
							}
						}
						Trace.Listeners.Add(new TextWriterTraceListener(sTempPath));
						Trace.AutoFlush = true;
					}
					// if log file is used twice no exception is thrown
					catch (Exception e)
					{
					   Out(tsGeneral,TraceLevel.Error,"EnableDebug",e.ToString());
						foreach (TraceListener tl in Trace.Listeners)
						{
							if (!(tl is DefaultTraceListener))
							{
								return;		// don't add double
							}
						}
					}
					Out(tsGeneral,TraceLevel.Verbose,sMember,"true");
					Out(tsGeneral,TraceLevel.Verbose,sMember,"#### Debug enabled ####");
				}
			}
			else
			{
				Out(tsGeneral,TraceLevel.Verbose,sMember,"false");
				// Iterating backwards keeps the indexes valid while listeners are removed.
				for (int i = Trace.Listeners.Count - 1; i >= 0; i--)
				{
					TraceListener tl = Trace.Listeners[i];
					if (!(tl is DefaultTraceListener))
					{
						Trace.Listeners.Remove(tl);
					}
				}
			}
		}

		private void UpdateNotifyIconTooltip()
		{
			notifyIcon1.Text = "";
			// The tooltip is "Paused, MSN: Online" while paused, or just the messenger text
			// otherwise.
			if (statusBarPanelPaused.Text != "")
			{
				notifyIcon1.Text = statusBarPanelPaused.Text + ", ";
			}
			notifyIcon1.Text    += statusBarPanelMessengerState.Text;
		}
  	}
}
