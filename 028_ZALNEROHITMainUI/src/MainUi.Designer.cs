using System;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ZALNERO.HIT.MainUI
{
    public partial class MainUi : ZenveNo.UI.GradientUserControl, ZenveNo.ModuleControlInterface.IModuleUi
    {
        /// <summary>
        /// Builds the control tree; layout stays suspended until every child is configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUi));
            mainLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            buttonLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            actionMenuGroup = new ZenveNo.UI.MenuGroupBox();
            stimulusList = new ZALNERO.HIT.SettingsUI.StimulusList();
            leftMenuGroup = new ZenveNo.UI.MenuGroupBox();
            helpButton = new ZenveNo.UI.IconButton();
            printButton = new ZenveNo.UI.IconButton();
            exitButton = new ZenveNo.UI.IconButton();
            saveButton = new ZenveNo.UI.IconButton();
            menuStrip = new System.Windows.Forms.MenuStrip();
            fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sessionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            testMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            protocolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            calibrationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            diagnosticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stimulusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rightPanel = new ZenveNo.UI.Panel();
            combinedScreenButton = new ZenveNo.UI.RoundButton();
            singleFrequencyButton = new ZenveNo.UI.RoundButton();
            lightningButton = new ZenveNo.UI.RoundButton();
            earSideButton = new ZenveNo.UI.RoundButton();
            sessionPanel = new ZenveNo.UI.Panel();
            runMenuGroup = new ZenveNo.UI.MenuGroupBox();
            setupButton = new ZenveNo.UI.IconButton();
            protocolList = new ProtocolList();
            contentPanel = new ZenveNo.UI.Panel();
            protocolMenuGroup = new ZenveNo.UI.MenuGroupBox();
            sessionList = new SessionList();
            newSessionButton = new ZenveNo.UI.IconButton();
            lockCheckBox = new ZenveNo.UI.CheckBox();
            menuPanel = new ZenveNo.UI.Panel();
            lockMenuGroup = new ZenveNo.UI.MenuGroupBox();
            levelLabelCheckBox = new ZenveNo.UI.CheckBox();
            frequencyCheckBox = new ZenveNo.UI.CheckBox();
            responseCheckBox = new ZenveNo.UI.CheckBox();
            gainCheckBox = new ZenveNo.UI.CheckBox();
            cursorCheckBox = new ZenveNo.UI.CheckBox();
            documentButton = new ZenveNo.UI.IconButton();
            singleFrequencyCheckBox = new ZenveNo.UI.CheckBox();
            flowPanel = new ZenveNo.UI.FlowUpPanel();
            testScrollPanel = new ZenveNo.UI.ScrollPanel();
            statusPanel = new ZenveNo.UI.Panel();
            progressIndicator = new ZenveNo.UI.ProgressIndicator();
            leftPanel = new ZenveNo.UI.Panel();
            startButton = new ZenveNo.UI.StartButton();
            remoteMenuGroup = new ZenveNo.UI.MenuGroupBox();
            gainLabel = new ZenveNo.UI.Label();
            gainSlider = new ZenveNo.UI.Slider();
            gainModeCheckBox = new ZenveNo.UI.CheckBox();
            statusLabel = new ZenveNo.UI.Label();
            levelSlider = new ZenveNo.UI.Slider();
            autoRunCheckBox = new ZenveNo.UI.CheckBox();
            graphPanel = new ZenveNo.UI.Panel();
            contentFrame = new ZenveNo.UI.ContentFrame();
            leftArrowButton = new ZenveNo.UI.IconButton();
            toolbarPanel = new ZenveNo.UI.Panel();
            sessionLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            toolTip = new ZenveNo.UI.ToolTip();
            logoPictureBox = new System.Windows.Forms.PictureBox();
            menuStripExtender = new ZenveNo.UI.MenuStripExtender(components);
            mainLayoutPanel.SuspendLayout();
            buttonLayoutPanel.SuspendLayout();
            actionMenuGroup.SuspendLayout();
            leftMenuGroup.SuspendLayout();
            menuStrip.SuspendLayout();
            rightPanel.SuspendLayout();
            sessionPanel.SuspendLayout();
            runMenuGroup.SuspendLayout();
            contentPanel.SuspendLayout();
            protocolMenuGroup.SuspendLayout();
            menuPanel.SuspendLayout();
            lockMenuGroup.SuspendLayout();
            flowPanel.SuspendLayout();
            statusPanel.SuspendLayout();
            leftPanel.SuspendLayout();
            remoteMenuGroup.SuspendLayout();
            graphPanel.SuspendLayout();
            contentFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
            SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            resources.ApplyResources(mainLayoutPanel, LicenseGuard.DecryptString(2094));
            mainLayoutPanel.Controls.Add(buttonLayoutPanel, 0, 0);
            mainLayoutPanel.Controls.Add(graphPanel, 1, 0);
            mainLayoutPanel.Name = LicenseGuard.DecryptString(2138);
            // 
            // buttonLayoutPanel
            // 
            resources.ApplyResources(buttonLayoutPanel, LicenseGuard.DecryptString(2182));
            buttonLayoutPanel.Controls.Add(actionMenuGroup, 0, 5);
            buttonLayoutPanel.Controls.Add(leftMenuGroup, 0, 0);
            buttonLayoutPanel.Controls.Add(rightPanel, 0, 1);
            buttonLayoutPanel.Controls.Add(sessionPanel, 0, 2);
            buttonLayoutPanel.Controls.Add(contentPanel, 0, 3);
            buttonLayoutPanel.Controls.Add(menuPanel, 0, 4);
            buttonLayoutPanel.Controls.Add(flowPanel, 0, 10);
            buttonLayoutPanel.Controls.Add(leftPanel, 0, 12);
            buttonLayoutPanel.Controls.Add(remoteMenuGroup, 0, 6);
            buttonLayoutPanel.Name = LicenseGuard.DecryptString(2228);
            buttonLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(OnLayoutCellPaint);
            // 
            // actionMenuGroup
            // 
            actionMenuGroup.CanToggle = false;
            actionMenuGroup.CaptionAlignment = StringAlignment.Center;
            actionMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            actionMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            actionMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            actionMenuGroup.Controls.Add(stimulusList);
            actionMenuGroup.ForeColor = Color.White;
            actionMenuGroup.HideControlsInCaption = false;
            resources.ApplyResources(actionMenuGroup, LicenseGuard.DecryptString(2274));
            actionMenuGroup.Name = LicenseGuard.DecryptString(2318);
            // 
            // stimulusList
            // 
            stimulusList.BackColor = SystemColors.Control;
            stimulusList.CustomSoundFile = "";
            stimulusList.DrawMode = DrawMode.OwnerDrawFixed;
            stimulusList.EnableCustomSoundFile = false;
            resources.ApplyResources(stimulusList, LicenseGuard.DecryptString(2362));
            stimulusList.FormattingEnabled = true;
            stimulusList.Name = LicenseGuard.DecryptString(2390);
            stimulusList.SelectedStimulus = ZALNERO.HIT.HITCommon.StimulusType.None;
            stimulusList.TestType = ZALNERO.HIT.HITCommon.HITTestTypes.Undefined;
            stimulusList.SelectionChangeCommitted += new System.EventHandler(OnStimulusSelectionCommitted);
            // 
            // leftMenuGroup
            // 
            leftMenuGroup.CanToggle = false;
            leftMenuGroup.CaptionAlignment = StringAlignment.Center;
            leftMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            leftMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            leftMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            leftMenuGroup.Controls.Add(helpButton);
            leftMenuGroup.Controls.Add(printButton);
            leftMenuGroup.Controls.Add(exitButton);
            leftMenuGroup.Controls.Add(saveButton);
            leftMenuGroup.Controls.Add(menuStrip);
            leftMenuGroup.ForeColor = Color.White;
            leftMenuGroup.HideControlsInCaption = false;
            resources.ApplyResources(leftMenuGroup, LicenseGuard.DecryptString(2418));
            leftMenuGroup.Name = LicenseGuard.DecryptString(2472);
            leftMenuGroup.RoundedCorners = ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // helpButton
            // 
            resources.ApplyResources(helpButton, LicenseGuard.DecryptString(2526));
            helpButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            helpButton.ImageTransparentColor = Color.Empty;
            helpButton.Name = LicenseGuard.DecryptString(2558);
            toolTip.SetToolTip(helpButton, resources.GetString(LicenseGuard.DecryptString(2590)));
            // 
            // printButton
            // 
            resources.ApplyResources(printButton, LicenseGuard.DecryptString(2638));
            printButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            printButton.ImageTransparentColor = Color.Empty;
            printButton.Name = LicenseGuard.DecryptString(2672);
            toolTip.SetToolTip(printButton, resources.GetString(LicenseGuard.DecryptString(2706)));
            printButton.Click += new System.EventHandler(OnPrintModeOneClick);
            // 
            // exitButton
            // 
            resources.ApplyResources(exitButton, LicenseGuard.DecryptString(2756));
            exitButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            exitButton.ImageTransparentColor = Color.Empty;
            exitButton.Name = LicenseGuard.DecryptString(2788);
            toolTip.SetToolTip(exitButton, resources.GetString(LicenseGuard.DecryptString(2820)));
            exitButton.Click += new System.EventHandler(OnSaveAndExitClick);
            // 
            // saveButton
            // 
            resources.ApplyResources(saveButton, LicenseGuard.DecryptString(2868));
            saveButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            saveButton.ImageTransparentColor = Color.Empty;
            saveButton.Name = LicenseGuard.DecryptString(2900);
            toolTip.SetToolTip(saveButton, resources.GetString(LicenseGuard.DecryptString(2932)));
            saveButton.Click += new System.EventHandler(OnSaveSessionClick);
            // 
            // menuStrip
            // 
            menuStrip.BackColor = Color.Transparent;
            resources.ApplyResources(menuStrip, LicenseGuard.DecryptString(2980));
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem });
            menuStrip.Name = LicenseGuard.DecryptString(3002);
            menuStrip.RenderMode = ToolStripRenderMode.Professional;
            // 
            // fileMenuItem
            // 
            fileMenuItem.BackColor = Color.Transparent;
            fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { sessionMenuItem, testMenuItem, protocolMenuItem, languageMenuItem, stimulusMenuItem, viewMenuItem });
            resources.ApplyResources(fileMenuItem, LicenseGuard.DecryptString(3024));
            fileMenuItem.ForeColor = Color.White;
            fileMenuItem.Name = LicenseGuard.DecryptString(3070);
            fileMenuItem.Padding = new Padding(0);
            menuStripExtender.SetReference(fileMenuItem, fileMenuItem);
            // 
            // sessionMenuItem
            // 
            sessionMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            sessionMenuItem.DropDownItems.AddRange(new ToolStripItem[] { settingsMenuItem, exitMenuItem, openMenuItem });
            resources.ApplyResources(sessionMenuItem, LicenseGuard.DecryptString(3116));
            sessionMenuItem.ForeColor = Color.Black;
            sessionMenuItem.Name = LicenseGuard.DecryptString(3162);
            menuStripExtender.SetReference(sessionMenuItem, sessionMenuItem);
            // 
            // settingsMenuItem
            // 
            settingsMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(settingsMenuItem, LicenseGuard.DecryptString(3208));
            settingsMenuItem.ForeColor = Color.Black;
            settingsMenuItem.Name = LicenseGuard.DecryptString(3256);
            menuStripExtender.SetReference(settingsMenuItem, settingsMenuItem);
            settingsMenuItem.Click += new System.EventHandler(OnPrintModeOneAltClick);
            // 
            // exitMenuItem
            // 
            exitMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(exitMenuItem, LicenseGuard.DecryptString(3304));
            exitMenuItem.ForeColor = Color.Black;
            exitMenuItem.Name = LicenseGuard.DecryptString(3366);
            menuStripExtender.SetReference(exitMenuItem, exitMenuItem);
            exitMenuItem.Click += new System.EventHandler(OnPrintModeEightClick);
            // 
            // openMenuItem
            // 
            openMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(openMenuItem, LicenseGuard.DecryptString(3428));
            openMenuItem.ForeColor = Color.Black;
            openMenuItem.Name = LicenseGuard.DecryptString(3488);
            menuStripExtender.SetReference(openMenuItem, openMenuItem);
            openMenuItem.Click += new System.EventHandler(OnPrintModeFourClick);
            // 
            // testMenuItem
            // 
            testMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            testMenuItem.DropDownItems.AddRange(new ToolStripItem[] { exportMenuItem });
            resources.ApplyResources(testMenuItem, LicenseGuard.DecryptString(3548));
            testMenuItem.ForeColor = Color.Black;
            testMenuItem.Name = LicenseGuard.DecryptString(3594);
            menuStripExtender.SetReference(testMenuItem, testMenuItem);
            // 
            // exportMenuItem
            // 
            exportMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(exportMenuItem, LicenseGuard.DecryptString(3640));
            exportMenuItem.ForeColor = Color.Black;
            exportMenuItem.Name = LicenseGuard.DecryptString(3690);
            menuStripExtender.SetReference(exportMenuItem, exportMenuItem);
            exportMenuItem.Click += new System.EventHandler(OnPrintResultsClick);
            // 
            // protocolMenuItem
            // 
            protocolMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            protocolMenuItem.DropDownItems.AddRange(new ToolStripItem[] { windowMenuItem });
            resources.ApplyResources(protocolMenuItem, LicenseGuard.DecryptString(3740));
            protocolMenuItem.ForeColor = Color.Black;
            protocolMenuItem.Name = LicenseGuard.DecryptString(3786);
            menuStripExtender.SetReference(protocolMenuItem, protocolMenuItem);
            // 
            // windowMenuItem
            // 
            windowMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(windowMenuItem, LicenseGuard.DecryptString(3832));
            windowMenuItem.ForeColor = Color.Black;
            windowMenuItem.Name = LicenseGuard.DecryptString(3916);
            menuStripExtender.SetReference(windowMenuItem, windowMenuItem);
            windowMenuItem.Click += new System.EventHandler(OnDeviceConfigurationClick);
            // 
            // languageMenuItem
            // 
            languageMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            languageMenuItem.DropDownItems.AddRange(new ToolStripItem[] { calibrationMenuItem, reportMenuItem, toolsMenuItem, diagnosticsMenuItem });
            resources.ApplyResources(languageMenuItem, LicenseGuard.DecryptString(4000));
            languageMenuItem.ForeColor = Color.Black;
            languageMenuItem.Name = LicenseGuard.DecryptString(4046);
            menuStripExtender.SetReference(languageMenuItem, languageMenuItem);
            languageMenuItem.DropDownOpened += new System.EventHandler(OnModeMenuDropDownOpened);
            // 
            // calibrationMenuItem
            // 
            calibrationMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            calibrationMenuItem.Checked = true;
            calibrationMenuItem.CheckState = CheckState.Checked;
            resources.ApplyResources(calibrationMenuItem, LicenseGuard.DecryptString(4092));
            calibrationMenuItem.ForeColor = Color.Black;
            calibrationMenuItem.Name = LicenseGuard.DecryptString(4172);
            menuStripExtender.SetReference(calibrationMenuItem, calibrationMenuItem);
            calibrationMenuItem.Click += new System.EventHandler(OnFreezeCurveClick);
            // 
            // reportMenuItem
            // 
            reportMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(reportMenuItem, LicenseGuard.DecryptString(4252));
            reportMenuItem.ForeColor = Color.Black;
            reportMenuItem.Name = LicenseGuard.DecryptString(4340);
            menuStripExtender.SetReference(reportMenuItem, reportMenuItem);
            reportMenuItem.Click += new System.EventHandler(OnFreezeCurveAltClick);
            // 
            // toolsMenuItem
            // 
            toolsMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(toolsMenuItem, LicenseGuard.DecryptString(4428));
            toolsMenuItem.ForeColor = Color.Black;
            toolsMenuItem.Name = LicenseGuard.DecryptString(4496);
            menuStripExtender.SetReference(toolsMenuItem, toolsMenuItem);
            toolsMenuItem.Click += new System.EventHandler(OnToolsMenuClick);
            // 
            // diagnosticsMenuItem
            // 
            diagnosticsMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(diagnosticsMenuItem, LicenseGuard.DecryptString(4564));
            diagnosticsMenuItem.ForeColor = Color.Black;
            diagnosticsMenuItem.Name = LicenseGuard.DecryptString(4624);
            menuStripExtender.SetReference(diagnosticsMenuItem, diagnosticsMenuItem);
            diagnosticsMenuItem.Click += new System.EventHandler(OnSaveAndMeasureClick);
            // 
            // stimulusMenuItem
            // 
            stimulusMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            stimulusMenuItem.DropDownItems.AddRange(new ToolStripItem[] { updateMenuItem, dataMenuItem, printMenuItem, helpMenuItem, licenseMenuItem, logMenuItem, supportMenuItem });
            resources.ApplyResources(stimulusMenuItem, LicenseGuard.DecryptString(4684));
            stimulusMenuItem.ForeColor = Color.Black;
            stimulusMenuItem.Name = LicenseGuard.DecryptString(4732);
            menuStripExtender.SetReference(stimulusMenuItem, stimulusMenuItem);
            // 
            // updateMenuItem
            // 
            updateMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(updateMenuItem, LicenseGuard.DecryptString(4780));
            updateMenuItem.ForeColor = Color.Black;
            updateMenuItem.Name = LicenseGuard.DecryptString(4840);
            menuStripExtender.SetReference(updateMenuItem, updateMenuItem);
            updateMenuItem.Click += new System.EventHandler(OnUpdateClick);
            // 
            // dataMenuItem
            // 
            dataMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(dataMenuItem, LicenseGuard.DecryptString(4900));
            dataMenuItem.ForeColor = Color.Black;
            dataMenuItem.Name = LicenseGuard.DecryptString(4962);
            menuStripExtender.SetReference(dataMenuItem, dataMenuItem);
            dataMenuItem.Click += new System.EventHandler(OnDataClick);
            // 
            // printMenuItem
            // 
            printMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(printMenuItem, LicenseGuard.DecryptString(5024));
            printMenuItem.ForeColor = Color.Black;
            printMenuItem.Name = LicenseGuard.DecryptString(5090);
            menuStripExtender.SetReference(printMenuItem, printMenuItem);
            printMenuItem.Click += new System.EventHandler(OnPrintClick);
            // 
            // helpMenuItem
            // 
            helpMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(helpMenuItem, LicenseGuard.DecryptString(5156));
            helpMenuItem.ForeColor = Color.Black;
            helpMenuItem.Name = LicenseGuard.DecryptString(5222);
            menuStripExtender.SetReference(helpMenuItem, helpMenuItem);
            helpMenuItem.Click += new System.EventHandler(OnHelpClick);
            // 
            // licenseMenuItem
            // 
            licenseMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(licenseMenuItem, LicenseGuard.DecryptString(5288));
            licenseMenuItem.ForeColor = Color.Black;
            licenseMenuItem.Name = LicenseGuard.DecryptString(5358);
            menuStripExtender.SetReference(licenseMenuItem, licenseMenuItem);
            licenseMenuItem.Click += new System.EventHandler(OnLicenseClick);
            // 
            // logMenuItem
            // 
            logMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(logMenuItem, LicenseGuard.DecryptString(5428));
            logMenuItem.ForeColor = Color.Black;
            logMenuItem.Name = LicenseGuard.DecryptString(5500);
            menuStripExtender.SetReference(logMenuItem, logMenuItem);
            logMenuItem.Click += new System.EventHandler(OnLogClick);
            // 
            // supportMenuItem
            // 
            supportMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(supportMenuItem, LicenseGuard.DecryptString(5572));
            supportMenuItem.ForeColor = Color.Black;
            supportMenuItem.Name = LicenseGuard.DecryptString(5650);
            menuStripExtender.SetReference(supportMenuItem, supportMenuItem);
            supportMenuItem.Click += new System.EventHandler(OnSupportClick);
            // 
            // viewMenuItem
            // 
            viewMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aboutMenuItem });
            resources.ApplyResources(viewMenuItem, LicenseGuard.DecryptString(5728));
            viewMenuItem.ForeColor = Color.Black;
            viewMenuItem.Name = LicenseGuard.DecryptString(5774);
            menuStripExtender.SetReference(viewMenuItem, viewMenuItem);
            // 
            // aboutMenuItem
            // 
            aboutMenuItem.BackColor = Color.FromArgb(230, 241, 244);
            resources.ApplyResources(aboutMenuItem, LicenseGuard.DecryptString(5820));
            aboutMenuItem.ForeColor = Color.Black;
            aboutMenuItem.Name = LicenseGuard.DecryptString(5880);
            menuStripExtender.SetReference(aboutMenuItem, aboutMenuItem);
            aboutMenuItem.Click += new System.EventHandler(OnAboutClick);
            // 
            // rightPanel
            // 
            rightPanel.Controls.Add(combinedScreenButton);
            rightPanel.Controls.Add(singleFrequencyButton);
            rightPanel.Controls.Add(lightningButton);
            rightPanel.Controls.Add(earSideButton);
            resources.ApplyResources(rightPanel, LicenseGuard.DecryptString(5940));
            rightPanel.Name = LicenseGuard.DecryptString(5986);
            // 
            // combinedScreenButton
            // 
            combinedScreenButton.Checked = false;
            resources.ApplyResources(combinedScreenButton, LicenseGuard.DecryptString(6032));
            combinedScreenButton.ImageTransparentColor = Color.Empty;
            combinedScreenButton.Name = LicenseGuard.DecryptString(6086);
            toolTip.SetToolTip(combinedScreenButton, resources.GetString(LicenseGuard.DecryptString(6140)));
            combinedScreenButton.UseVisualStyleBackColor = true;
            combinedScreenButton.Click += new System.EventHandler(OnCancelClick);
            // 
            // singleFrequencyButton
            // 
            singleFrequencyButton.Checked = false;
            resources.ApplyResources(singleFrequencyButton, LicenseGuard.DecryptString(6210));
            singleFrequencyButton.ImageTransparentColor = Color.Empty;
            singleFrequencyButton.Name = LicenseGuard.DecryptString(6256);
            toolTip.SetToolTip(singleFrequencyButton, resources.GetString(LicenseGuard.DecryptString(6302)));
            singleFrequencyButton.UseVisualStyleBackColor = true;
            singleFrequencyButton.MouseClick += new MouseEventHandler(OnGraphLeftClick);
            // 
            // lightningButton
            // 
            lightningButton.Checked = false;
            resources.ApplyResources(lightningButton, LicenseGuard.DecryptString(6364));
            lightningButton.ImageTransparentColor = Color.Empty;
            lightningButton.Name = LicenseGuard.DecryptString(6410);
            toolTip.SetToolTip(lightningButton, resources.GetString(LicenseGuard.DecryptString(6456)));
            lightningButton.UseVisualStyleBackColor = true;
            lightningButton.MouseClick += new MouseEventHandler(OnGraphMouseUpFreeze);
            // 
            // earSideButton
            // 
            earSideButton.Checked = false;
            resources.ApplyResources(earSideButton, LicenseGuard.DecryptString(6518));
            earSideButton.ImageTransparentColor = Color.Empty;
            earSideButton.Name = LicenseGuard.DecryptString(6550);
            toolTip.SetToolTip(earSideButton, resources.GetString(LicenseGuard.DecryptString(6582)));
            earSideButton.UseVisualStyleBackColor = true;
            earSideButton.Click += new System.EventHandler(OnEarSideButtonClick);
            // 
            // sessionPanel
            // 
            sessionPanel.Controls.Add(runMenuGroup);
            resources.ApplyResources(sessionPanel, LicenseGuard.DecryptString(6630));
            sessionPanel.Name = LicenseGuard.DecryptString(6646);
            // 
            // runMenuGroup
            // 
            runMenuGroup.CanToggle = false;
            runMenuGroup.CaptionAlignment = StringAlignment.Center;
            runMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            runMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            runMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            runMenuGroup.Controls.Add(setupButton);
            runMenuGroup.Controls.Add(protocolList);
            resources.ApplyResources(runMenuGroup, LicenseGuard.DecryptString(6662));
            runMenuGroup.ForeColor = Color.White;
            runMenuGroup.HideControlsInCaption = false;
            runMenuGroup.Name = LicenseGuard.DecryptString(6706);
            // 
            // setupButton
            // 
            setupButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            resources.ApplyResources(setupButton, LicenseGuard.DecryptString(6750));
            setupButton.ImageTransparentColor = Color.Empty;
            setupButton.Name = LicenseGuard.DecryptString(6784);
            toolTip.SetToolTip(setupButton, resources.GetString(LicenseGuard.DecryptString(6818)));
            setupButton.Click += new System.EventHandler(OnSetupClick);
            // 
            // protocolList
            // 
            protocolList.BackColor = SystemColors.Control;
            protocolList.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(protocolList, LicenseGuard.DecryptString(6868));
            protocolList.Name = LicenseGuard.DecryptString(6896);
            toolTip.SetToolTip(protocolList, resources.GetString(LicenseGuard.DecryptString(6924)));
            // 
            // contentPanel
            // 
            contentPanel.Controls.Add(protocolMenuGroup);
            resources.ApplyResources(contentPanel, LicenseGuard.DecryptString(6968));
            contentPanel.Name = LicenseGuard.DecryptString(6984);
            // 
            // protocolMenuGroup
            // 
            protocolMenuGroup.CanToggle = false;
            protocolMenuGroup.CaptionAlignment = StringAlignment.Center;
            protocolMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            protocolMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            protocolMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            protocolMenuGroup.Controls.Add(sessionList);
            protocolMenuGroup.Controls.Add(newSessionButton);
            protocolMenuGroup.Controls.Add(lockCheckBox);
            resources.ApplyResources(protocolMenuGroup, LicenseGuard.DecryptString(7000));
            protocolMenuGroup.ForeColor = Color.White;
            protocolMenuGroup.HideControlsInCaption = false;
            protocolMenuGroup.Name = LicenseGuard.DecryptString(7042);
            // 
            // sessionList
            // 
            sessionList.BackColor = SystemColors.Control;
            sessionList.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(sessionList, LicenseGuard.DecryptString(7084));
            sessionList.Name = LicenseGuard.DecryptString(7110);
            toolTip.SetToolTip(sessionList, resources.GetString(LicenseGuard.DecryptString(7136)));
            // 
            // newSessionButton
            // 
            newSessionButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            newSessionButton.Image = Properties.Resources.new_24x24;
            newSessionButton.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(newSessionButton, LicenseGuard.DecryptString(7178));
            newSessionButton.Name = LicenseGuard.DecryptString(7206);
            toolTip.SetToolTip(newSessionButton, resources.GetString(LicenseGuard.DecryptString(7234)));
            newSessionButton.Click += new System.EventHandler(OnGotoActualSessionClick);
            // 
            // lockCheckBox
            // 
            resources.ApplyResources(lockCheckBox, LicenseGuard.DecryptString(7278));
            lockCheckBox.ForeColor = Color.White;
            lockCheckBox.Name = LicenseGuard.DecryptString(7312);
            toolTip.SetToolTip(lockCheckBox, resources.GetString(LicenseGuard.DecryptString(7346)));
            lockCheckBox.UseVisualStyleBackColor = true;
            lockCheckBox.Click += new System.EventHandler(OnOverlayCheckedChanged);
            // 
            // menuPanel
            // 
            menuPanel.Controls.Add(lockMenuGroup);
            resources.ApplyResources(menuPanel, LicenseGuard.DecryptString(7396));
            menuPanel.Name = LicenseGuard.DecryptString(7412);
            // 
            // lockMenuGroup
            // 
            lockMenuGroup.CanToggle = false;
            lockMenuGroup.CaptionAlignment = StringAlignment.Center;
            lockMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            lockMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            lockMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            lockMenuGroup.Controls.Add(levelLabelCheckBox);
            lockMenuGroup.Controls.Add(frequencyCheckBox);
            lockMenuGroup.Controls.Add(responseCheckBox);
            lockMenuGroup.Controls.Add(gainCheckBox);
            lockMenuGroup.Controls.Add(cursorCheckBox);
            lockMenuGroup.Controls.Add(documentButton);
            lockMenuGroup.Controls.Add(singleFrequencyCheckBox);
            resources.ApplyResources(lockMenuGroup, LicenseGuard.DecryptString(7428));
            lockMenuGroup.ForeColor = Color.White;
            lockMenuGroup.HideControlsInCaption = false;
            lockMenuGroup.Name = LicenseGuard.DecryptString(7466);
            // 
            // levelLabelCheckBox
            // 
            resources.ApplyResources(levelLabelCheckBox, LicenseGuard.DecryptString(7504));
            levelLabelCheckBox.ForeColor = Color.White;
            levelLabelCheckBox.Image = Properties.Resources.single_24x24;
            levelLabelCheckBox.Name = LicenseGuard.DecryptString(7536);
            toolTip.SetToolTip(levelLabelCheckBox, resources.GetString(LicenseGuard.DecryptString(7568)));
            levelLabelCheckBox.UseVisualStyleBackColor = true;
            levelLabelCheckBox.CheckedChanged += new System.EventHandler(OnLevelLabelCheckedChanged);
            // 
            // frequencyCheckBox
            // 
            resources.ApplyResources(frequencyCheckBox, LicenseGuard.DecryptString(7616));
            frequencyCheckBox.Checked = true;
            frequencyCheckBox.CheckState = CheckState.Checked;
            frequencyCheckBox.ForeColor = Color.White;
            frequencyCheckBox.Image = Properties.Resources.Advanced_24x24;
            frequencyCheckBox.Name = LicenseGuard.DecryptString(7652);
            toolTip.SetToolTip(frequencyCheckBox, resources.GetString(LicenseGuard.DecryptString(7688)));
            frequencyCheckBox.UseVisualStyleBackColor = true;
            frequencyCheckBox.CheckedChanged += new System.EventHandler(OnFrequencyCheckedChanged);
            // 
            // responseCheckBox
            // 
            resources.ApplyResources(responseCheckBox, LicenseGuard.DecryptString(7740));
            responseCheckBox.Checked = true;
            responseCheckBox.CheckState = CheckState.Checked;
            responseCheckBox.ForeColor = Color.White;
            responseCheckBox.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            responseCheckBox.Image = Properties.Resources.Coords_XY_24x24;
            responseCheckBox.Name = LicenseGuard.DecryptString(7792);
            toolTip.SetToolTip(responseCheckBox, resources.GetString(LicenseGuard.DecryptString(7844)));
            responseCheckBox.UseVisualStyleBackColor = true;
            responseCheckBox.Click += new System.EventHandler(OnResponseClick);
            // 
            // gainCheckBox
            // 
            resources.ApplyResources(gainCheckBox, LicenseGuard.DecryptString(7912));
            gainCheckBox.ForeColor = Color.White;
            gainCheckBox.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            gainCheckBox.Image = Properties.Resources.Coords_X_Y_24x24;
            gainCheckBox.Name = LicenseGuard.DecryptString(7968);
            toolTip.SetToolTip(gainCheckBox, resources.GetString(LicenseGuard.DecryptString(8024)));
            gainCheckBox.UseVisualStyleBackColor = true;
            gainCheckBox.Click += new System.EventHandler(OnGainClick);
            // 
            // cursorCheckBox
            // 
            resources.ApplyResources(cursorCheckBox, LicenseGuard.DecryptString(8096));
            cursorCheckBox.ForeColor = Color.White;
            cursorCheckBox.Image = Properties.Resources.Cursor_24x24;
            cursorCheckBox.Name = LicenseGuard.DecryptString(8148);
            toolTip.SetToolTip(cursorCheckBox, resources.GetString(LicenseGuard.DecryptString(8200)));
            cursorCheckBox.UseVisualStyleBackColor = true;
            cursorCheckBox.CheckedChanged += new System.EventHandler(OnCursorCheckedChanged);
            // 
            // documentButton
            // 
            documentButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            resources.ApplyResources(documentButton, LicenseGuard.DecryptString(8268));
            documentButton.ImageTransparentColor = Color.Silver;
            documentButton.Name = LicenseGuard.DecryptString(8304);
            toolTip.SetToolTip(documentButton, resources.GetString(LicenseGuard.DecryptString(8340)));
            documentButton.Click += new System.EventHandler(OnDocumentClick);
            // 
            // singleFrequencyCheckBox
            // 
            resources.ApplyResources(singleFrequencyCheckBox, LicenseGuard.DecryptString(8392));
            singleFrequencyCheckBox.ForeColor = Color.White;
            singleFrequencyCheckBox.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            singleFrequencyCheckBox.Image = Properties.Resources.Single_freq_24x24;
            singleFrequencyCheckBox.Name = LicenseGuard.DecryptString(8438);
            toolTip.SetToolTip(singleFrequencyCheckBox, resources.GetString(LicenseGuard.DecryptString(8484)));
            singleFrequencyCheckBox.UseVisualStyleBackColor = false;
            singleFrequencyCheckBox.MouseClick += new MouseEventHandler(OnSingleFrequencyClick);
            // 
            // flowPanel
            // 
            flowPanel.Controls.Add(testScrollPanel);
            flowPanel.Controls.Add(statusPanel);
            resources.ApplyResources(flowPanel, LicenseGuard.DecryptString(8546));
            flowPanel.Name = LicenseGuard.DecryptString(8564);
            // 
            // testScrollPanel
            // 
            resources.ApplyResources(testScrollPanel, LicenseGuard.DecryptString(8582));
            testScrollPanel.BackColor = Color.FromArgb(60, 255, 255, 255);
            testScrollPanel.ForeColor = Color.White;
            testScrollPanel.Name = LicenseGuard.DecryptString(8612);
            testScrollPanel.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.BottomLeft;
            testScrollPanel.ScrollPaintType = ZenveNo.UI.HScrollBar.PaintTypes.Default;
            // 
            // statusPanel
            // 
            statusPanel.Controls.Add(progressIndicator);
            resources.ApplyResources(statusPanel, LicenseGuard.DecryptString(8642));
            statusPanel.Name = LicenseGuard.DecryptString(8670);
            // 
            // progressIndicator
            // 
            progressIndicator.Active = false;
            resources.ApplyResources(progressIndicator, LicenseGuard.DecryptString(8698));
            progressIndicator.ForeColor = Color.White;
            progressIndicator.InnerCircleRadius = 12;
            progressIndicator.Name = LicenseGuard.DecryptString(8758);
            progressIndicator.NumberSpoke = 12;
            progressIndicator.OuterCircleRadius = 15;
            progressIndicator.RotationSpeed = 150;
            // 
            // leftPanel
            // 
            leftPanel.Controls.Add(startButton);
            resources.ApplyResources(leftPanel, LicenseGuard.DecryptString(8818));
            leftPanel.Name = LicenseGuard.DecryptString(8834);
            // 
            // startButton
            // 
            startButton.BackColor = Color.Transparent;
            resources.ApplyResources(startButton, LicenseGuard.DecryptString(8850));
            startButton.Name = LicenseGuard.DecryptString(8876);
            toolTip.SetToolTip(startButton, resources.GetString(LicenseGuard.DecryptString(8902)));
            startButton.UseVisualStyleBackColor = true;
            startButton.Click += new System.EventHandler(OnStartButtonLeftClick);
            // 
            // remoteMenuGroup
            // 
            remoteMenuGroup.CanToggle = false;
            remoteMenuGroup.CaptionAlignment = StringAlignment.Center;
            remoteMenuGroup.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            remoteMenuGroup.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Header;
            remoteMenuGroup.CaptionTextAlign = HorizontalAlignment.Left;
            remoteMenuGroup.Controls.Add(gainLabel);
            remoteMenuGroup.Controls.Add(gainSlider);
            remoteMenuGroup.Controls.Add(gainModeCheckBox);
            remoteMenuGroup.Controls.Add(statusLabel);
            remoteMenuGroup.Controls.Add(levelSlider);
            remoteMenuGroup.Controls.Add(autoRunCheckBox);
            remoteMenuGroup.ForeColor = Color.White;
            remoteMenuGroup.HideControlsInCaption = false;
            resources.ApplyResources(remoteMenuGroup, LicenseGuard.DecryptString(8944));
            remoteMenuGroup.Name = LicenseGuard.DecryptString(8986);
            // 
            // gainLabel
            // 
            resources.ApplyResources(gainLabel, LicenseGuard.DecryptString(9028));
            gainLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            gainLabel.BorderWidth = 1f;
            gainLabel.Name = LicenseGuard.DecryptString(9068);
            gainLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // gainSlider
            // 
            gainSlider.BackColor = Color.Transparent;
            resources.ApplyResources(gainSlider, LicenseGuard.DecryptString(9108));
            gainSlider.ForeColor = Color.White;
            gainSlider.Maximum = 120;
            gainSlider.Name = LicenseGuard.DecryptString(9150);
            gainSlider.TabStop = true;
            gainSlider.Scroll += new ScrollEventHandler(OnGainSliderScroll);
            gainSlider.ValueChanged += new System.EventHandler(OnGainSliderValueChanged);
            // 
            // gainModeCheckBox
            // 
            resources.ApplyResources(gainModeCheckBox, LicenseGuard.DecryptString(9192));
            gainModeCheckBox.ForeColor = Color.White;
            gainModeCheckBox.Name = LicenseGuard.DecryptString(9238);
            gainModeCheckBox.UseVisualStyleBackColor = true;
            gainModeCheckBox.CheckedChanged += new System.EventHandler(OnGainModeCheckedChanged);
            // 
            // statusLabel
            // 
            resources.ApplyResources(statusLabel, LicenseGuard.DecryptString(9284));
            statusLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            statusLabel.BorderWidth = 1f;
            statusLabel.Name = LicenseGuard.DecryptString(9318);
            statusLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Gradient;
            statusLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // levelSlider
            // 
            levelSlider.BackColor = Color.Transparent;
            resources.ApplyResources(levelSlider, LicenseGuard.DecryptString(9352));
            levelSlider.ForeColor = Color.White;
            levelSlider.Maximum = 120;
            levelSlider.Minimum = 20;
            levelSlider.Name = LicenseGuard.DecryptString(9382);
            levelSlider.TabStop = true;
            levelSlider.Value = 20;
            levelSlider.Scroll += new ScrollEventHandler(OnLevelSliderScroll);
            levelSlider.ValueChanged += new System.EventHandler(OnLevelSliderValueChanged);
            // 
            // autoRunCheckBox
            // 
            resources.ApplyResources(autoRunCheckBox, LicenseGuard.DecryptString(9412));
            autoRunCheckBox.ForeColor = Color.White;
            autoRunCheckBox.Name = LicenseGuard.DecryptString(9446);
            autoRunCheckBox.UseVisualStyleBackColor = true;
            autoRunCheckBox.CheckedChanged += new System.EventHandler(OnAutoRunCheckedChanged);
            // 
            // graphPanel
            // 
            graphPanel.Controls.Add(contentFrame);
            resources.ApplyResources(graphPanel, LicenseGuard.DecryptString(9480));
            graphPanel.Name = LicenseGuard.DecryptString(9518);
            // 
            // contentFrame
            // 
            resources.ApplyResources(contentFrame, LicenseGuard.DecryptString(9556));
            contentFrame.BackColor = Color.Empty;
            contentFrame.Controls.Add(leftArrowButton);
            contentFrame.Name = LicenseGuard.DecryptString(9586);
            contentFrame.Paint += new PaintEventHandler(OnEmptyPaint);
            // 
            // leftArrowButton
            // 
            resources.ApplyResources(leftArrowButton, LicenseGuard.DecryptString(9616));
            leftArrowButton.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            leftArrowButton.ImageTransparentColor = Color.Silver;
            leftArrowButton.Name = LicenseGuard.DecryptString(9670);
            toolTip.SetToolTip(leftArrowButton, resources.GetString(LicenseGuard.DecryptString(9724)));
            leftArrowButton.Click += new System.EventHandler(OnLeftArrowClick);
            leftArrowButton.MouseEnter += new System.EventHandler(OnLeftArrowMouseEnter);
            leftArrowButton.MouseLeave += new System.EventHandler(OnLeftArrowMouseLeave);
            // 
            // toolbarPanel
            // 
            resources.ApplyResources(toolbarPanel, LicenseGuard.DecryptString(9794));
            toolbarPanel.Name = LicenseGuard.DecryptString(9810);
            // 
            // sessionLayoutPanel
            // 
            resources.ApplyResources(sessionLayoutPanel, LicenseGuard.DecryptString(9826));
            sessionLayoutPanel.Name = LicenseGuard.DecryptString(9864);
            // 
            // toolTip
            // 
            toolTip.BackColor = Color.Transparent;
            toolTip.OwnerDraw = true;
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(logoPictureBox, LicenseGuard.DecryptString(9902));
            logoPictureBox.Name = LicenseGuard.DecryptString(9928);
            logoPictureBox.TabStop = false;
            toolTip.SetToolTip(logoPictureBox, resources.GetString(LicenseGuard.DecryptString(9954)));
            // 
            // MainUi
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Window;
            Controls.Add(mainLayoutPanel);
            resources.ApplyResources(this, LicenseGuard.DecryptString(9996));
            MinimumSize = new Size(690, 590);
            Name = LicenseGuard.DecryptString(10010);
            VisibleChanged += new System.EventHandler(OnControlVisibleChanged);
            MouseWheel += new MouseEventHandler(OnControlMouseWheel);
            Resize += new System.EventHandler(OnSessionFocusRequested);
            mainLayoutPanel.ResumeLayout(false);
            buttonLayoutPanel.ResumeLayout(false);
            actionMenuGroup.ResumeLayout(false);
            leftMenuGroup.ResumeLayout(false);
            leftMenuGroup.PerformLayout();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            rightPanel.ResumeLayout(false);
            sessionPanel.ResumeLayout(false);
            runMenuGroup.ResumeLayout(false);
            contentPanel.ResumeLayout(false);
            protocolMenuGroup.ResumeLayout(false);
            menuPanel.ResumeLayout(false);
            lockMenuGroup.ResumeLayout(false);
            flowPanel.ResumeLayout(false);
            statusPanel.ResumeLayout(false);
            leftPanel.ResumeLayout(false);
            remoteMenuGroup.ResumeLayout(false);
            remoteMenuGroup.PerformLayout();
            graphPanel.ResumeLayout(false);
            contentFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
            ResumeLayout(false);
        }
    }
}
