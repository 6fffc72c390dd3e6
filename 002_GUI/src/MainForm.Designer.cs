namespace GUI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuBar = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileQuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSelectDirectoryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSelectImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSelectCurrentImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectCleanDirectoriesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.projectLoadScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectNewScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSaveScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.applyProjectToAllImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scenarioClearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.scenarioUndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miscOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCreationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.l1OperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.l2OperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.classifyFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fusionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intersectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.textSegmentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbZoomValue = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.centerOnSelectedEOCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MainPanel = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbHistory = new System.Windows.Forms.ListBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.pnlAnalysis = new System.Windows.Forms.SplitContainer();
            this.pnlTreeLabel = new System.Windows.Forms.SplitContainer();
            this.tvGraph = new System.Windows.Forms.TreeView();
            this.lvImageList = new System.Windows.Forms.ImageList(this.components);
            this.lvLabels = new System.Windows.Forms.ListView();
            this.columnLabels = new System.Windows.Forms.ColumnHeader();
            this.columnCount = new System.Windows.Forms.ColumnHeader();
            this.pnlImage = new CustomAutoScrollPanel.ScrollablePanel();
            this.pbxImage = new System.Windows.Forms.PictureBox();
            this.tvImageList = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar.SuspendLayout();
            this.menuBar.SuspendLayout();
            this.MainPanel.Panel1.SuspendLayout();
            this.MainPanel.Panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlAnalysis.Panel1.SuspendLayout();
            this.pnlAnalysis.Panel2.SuspendLayout();
            this.pnlAnalysis.SuspendLayout();
            this.pnlTreeLabel.Panel1.SuspendLayout();
            this.pnlTreeLabel.Panel2.SuspendLayout();
            this.pnlTreeLabel.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusBar.Location = new System.Drawing.Point(0, 422);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(632, 24);
            this.statusBar.TabIndex = 0;
            this.statusBar.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 18);
            this.toolStripProgressBar1.Step = 1;
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(27, 19);
            this.toolStripStatusLabel1.Text = "OK";
            // 
            // menuBar
            // 
            this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.scenarioToolStripMenuItem,
            this.miscOperationToolStripMenuItem,
            this.l1OperationsToolStripMenuItem,
            this.l2OperationsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.viewToolStripMenuItem});
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(632, 24);
            this.menuBar.TabIndex = 1;
            this.menuBar.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileOpenToolStripMenuItem,
            this.fileNewToolStripMenuItem,
            this.fileSaveToolStripMenuItem1,
            this.toolStripSeparator1,
            this.fileQuitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // fileOpenToolStripMenuItem
            // 
            this.fileOpenToolStripMenuItem.Name = "fileOpenToolStripMenuItem";
            this.fileOpenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fileOpenToolStripMenuItem.Text = "Open Project...";
            this.fileOpenToolStripMenuItem.Click += new System.EventHandler(this.fileOpenToolStripMenuItem_Click);
            // 
            // fileNewToolStripMenuItem
            // 
            this.fileNewToolStripMenuItem.Name = "fileNewToolStripMenuItem";
            this.fileNewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fileNewToolStripMenuItem.Text = "New Project";
            this.fileNewToolStripMenuItem.Click += new System.EventHandler(this.fileNewToolStripMenuItem_Click);
            // 
            // fileSaveToolStripMenuItem1
            // 
            this.fileSaveToolStripMenuItem1.Name = "fileSaveToolStripMenuItem1";
            this.fileSaveToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.fileSaveToolStripMenuItem1.Text = "Save Project...";
            this.fileSaveToolStripMenuItem1.Click += new System.EventHandler(this.fileSaveToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // fileQuitToolStripMenuItem
            // 
            this.fileQuitToolStripMenuItem.Name = "fileQuitToolStripMenuItem";
            this.fileQuitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fileQuitToolStripMenuItem.Text = "Quit";
            this.fileQuitToolStripMenuItem.Click += new System.EventHandler(this.fileQuitToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectSelectDirectoryToolStripMenuItem1,
            this.projectSelectImagesToolStripMenuItem,
            this.projectSelectCurrentImageToolStripMenuItem,
            this.projectCleanDirectoriesToolStripMenuItem1,
            this.toolStripSeparator2,
            this.projectLoadScenarioToolStripMenuItem,
            this.projectNewScenarioToolStripMenuItem,
            this.projectSaveScenarioToolStripMenuItem,
            this.toolStripSeparator4,
            this.applyProjectToAllImagesToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // projectSelectDirectoryToolStripMenuItem1
            // 
            this.projectSelectDirectoryToolStripMenuItem1.Name = "projectSelectDirectoryToolStripMenuItem1";
            this.projectSelectDirectoryToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.projectSelectDirectoryToolStripMenuItem1.Text = "Select Project Directory...";
            this.projectSelectDirectoryToolStripMenuItem1.Click += new System.EventHandler(this.projectSelectDirectoryToolStripMenuItem1_Click);
            // 
            // projectSelectImagesToolStripMenuItem
            // 
            this.projectSelectImagesToolStripMenuItem.Name = "projectSelectImagesToolStripMenuItem";
            this.projectSelectImagesToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectSelectImagesToolStripMenuItem.Text = "Select Images Subdirectory...";
            this.projectSelectImagesToolStripMenuItem.Click += new System.EventHandler(this.projectSelectImagesToolStripMenuItem_Click);
            // 
            // projectSelectCurrentImageToolStripMenuItem
            // 
            this.projectSelectCurrentImageToolStripMenuItem.Name = "projectSelectCurrentImageToolStripMenuItem";
            this.projectSelectCurrentImageToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectSelectCurrentImageToolStripMenuItem.Text = "Select Current Image...";
            this.projectSelectCurrentImageToolStripMenuItem.Click += new System.EventHandler(this.projectSelectCurrentImageToolStripMenuItem_Click);
            // 
            // projectCleanDirectoriesToolStripMenuItem1
            // 
            this.projectCleanDirectoriesToolStripMenuItem1.Name = "projectCleanDirectoriesToolStripMenuItem1";
            this.projectCleanDirectoriesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.projectCleanDirectoriesToolStripMenuItem1.Text = "Clean Directories...";
            this.projectCleanDirectoriesToolStripMenuItem1.Click += new System.EventHandler(this.projectCleanDirectoriesToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // projectLoadScenarioToolStripMenuItem
            // 
            this.projectLoadScenarioToolStripMenuItem.Name = "projectLoadScenarioToolStripMenuItem";
            this.projectLoadScenarioToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectLoadScenarioToolStripMenuItem.Text = "Load Scenario...";
            this.projectLoadScenarioToolStripMenuItem.Click += new System.EventHandler(this.projectLoadScenarioToolStripMenuItem_Click);
            // 
            // projectNewScenarioToolStripMenuItem
            // 
            this.projectNewScenarioToolStripMenuItem.Name = "projectNewScenarioToolStripMenuItem";
            this.projectNewScenarioToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectNewScenarioToolStripMenuItem.Text = "New Scenario";
            this.projectNewScenarioToolStripMenuItem.Visible = false;
            // 
            // projectSaveScenarioToolStripMenuItem
            // 
            this.projectSaveScenarioToolStripMenuItem.Name = "projectSaveScenarioToolStripMenuItem";
            this.projectSaveScenarioToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.projectSaveScenarioToolStripMenuItem.Text = "Save Scenario...";
            this.projectSaveScenarioToolStripMenuItem.Click += new System.EventHandler(this.projectSaveScenarioToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // applyProjectToAllImagesToolStripMenuItem
            // 
            this.applyProjectToAllImagesToolStripMenuItem.Name = "applyProjectToAllImagesToolStripMenuItem";
            this.applyProjectToAllImagesToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.applyProjectToAllImagesToolStripMenuItem.Text = "Apply Scenario to All Images...";
            this.applyProjectToAllImagesToolStripMenuItem.Click += new System.EventHandler(this.applyScenarioToAllImagesToolStripMenuItem_Click);
            // 
            // scenarioToolStripMenuItem
            // 
            this.scenarioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scenarioClearToolStripMenuItem1,
            this.scenarioUndoToolStripMenuItem});
            this.scenarioToolStripMenuItem.Name = "scenarioToolStripMenuItem";
            this.scenarioToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.scenarioToolStripMenuItem.Text = "Scenario";
            // 
            // scenarioClearToolStripMenuItem1
            // 
            this.scenarioClearToolStripMenuItem1.Name = "scenarioClearToolStripMenuItem1";
            this.scenarioClearToolStripMenuItem1.Size = new System.Drawing.Size(183, 22);
            this.scenarioClearToolStripMenuItem1.Text = "Clear";
            this.scenarioClearToolStripMenuItem1.Click += new System.EventHandler(this.scenarioClearToolStripMenuItem1_Click);
            // 
            // scenarioUndoToolStripMenuItem
            // 
            this.scenarioUndoToolStripMenuItem.Name = "scenarioUndoToolStripMenuItem";
            this.scenarioUndoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.scenarioUndoToolStripMenuItem.Text = "Undo Last Operation";
            this.scenarioUndoToolStripMenuItem.Click += new System.EventHandler(this.scenarioUndoToolStripMenuItem_Click);
            // 
            // miscOperationToolStripMenuItem
            // 
            this.miscOperationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelCreationToolStripMenuItem,
            this.exportResultsToolStripMenuItem});
            this.miscOperationToolStripMenuItem.Name = "miscOperationToolStripMenuItem";
            this.miscOperationToolStripMenuItem.Size = new System.Drawing.Size(108, 20);
            this.miscOperationToolStripMenuItem.Text = "Misc. Operations";
            // 
            // labelCreationToolStripMenuItem
            // 
            this.labelCreationToolStripMenuItem.Name = "labelCreationToolStripMenuItem";
            this.labelCreationToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.labelCreationToolStripMenuItem.Text = "Label Creation...";
            this.labelCreationToolStripMenuItem.Click += new System.EventHandler(this.labelCreationToolStripMenuItem_Click);
            // 
            // exportResultsToolStripMenuItem
            // 
            this.exportResultsToolStripMenuItem.Name = "exportResultsToolStripMenuItem";
            this.exportResultsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exportResultsToolStripMenuItem.Text = "Export Results...";
            this.exportResultsToolStripMenuItem.Click += new System.EventHandler(this.exportResultsToolStripMenuItem_Click);
            // 
            // l1OperationsToolStripMenuItem
            // 
            this.l1OperationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findCCToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.setFeaturesToolStripMenuItem,
            this.insertToolStripMenuItem});
            this.l1OperationsToolStripMenuItem.Name = "l1OperationsToolStripMenuItem";
            this.l1OperationsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.l1OperationsToolStripMenuItem.Text = "L1 Operations";
            // 
            // findCCToolStripMenuItem
            // 
            this.findCCToolStripMenuItem.Name = "findCCToolStripMenuItem";
            this.findCCToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.findCCToolStripMenuItem.Text = "Find CC...";
            this.findCCToolStripMenuItem.Click += new System.EventHandler(this.findCCToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.deleteToolStripMenuItem.Text = "Delete...";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // setFeaturesToolStripMenuItem
            // 
            this.setFeaturesToolStripMenuItem.Name = "setFeaturesToolStripMenuItem";
            this.setFeaturesToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.setFeaturesToolStripMenuItem.Text = "Set Features...";
            this.setFeaturesToolStripMenuItem.Click += new System.EventHandler(this.setFeaturesToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.insertToolStripMenuItem.Text = "Insert...";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.insertToolStripMenuItem_Click);
            // 
            // l2OperationsToolStripMenuItem
            // 
            this.l2OperationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.classifyFeaturesToolStripMenuItem,
            this.fusionToolStripMenuItem,
            this.intersectionToolStripMenuItem});
            this.l2OperationsToolStripMenuItem.Name = "l2OperationsToolStripMenuItem";
            this.l2OperationsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.l2OperationsToolStripMenuItem.Text = "L2 Operations";
            // 
            // classifyFeaturesToolStripMenuItem
            // 
            this.classifyFeaturesToolStripMenuItem.Name = "classifyFeaturesToolStripMenuItem";
            this.classifyFeaturesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.classifyFeaturesToolStripMenuItem.Text = "Classify by features...";
            this.classifyFeaturesToolStripMenuItem.Click += new System.EventHandler(this.classifyByFeaturesToolStripMenuItem_Click);
            // 
            // fusionToolStripMenuItem
            // 
            this.fusionToolStripMenuItem.Name = "fusionToolStripMenuItem";
            this.fusionToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.fusionToolStripMenuItem.Text = "Fusion...";
            this.fusionToolStripMenuItem.Click += new System.EventHandler(this.fusionL2ToolStripMenuItem_Click);
            // 
            // intersectionToolStripMenuItem
            // 
            this.intersectionToolStripMenuItem.Name = "intersectionToolStripMenuItem";
            this.intersectionToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.intersectionToolStripMenuItem.Text = "Intersection...";
            this.intersectionToolStripMenuItem.Click += new System.EventHandler(this.intersectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textSegmentationToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(92, 20);
            this.toolStripMenuItem2.Text = "L3 Operations";
            // 
            // textSegmentationToolStripMenuItem
            // 
            this.textSegmentationToolStripMenuItem.Name = "textSegmentationToolStripMenuItem";
            this.textSegmentationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.textSegmentationToolStripMenuItem.Text = "Text Segmentation...";
            this.textSegmentationToolStripMenuItem.Click += new System.EventHandler(this.textSegmentationToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomFitToolStripMenuItem,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.tbZoomValue,
            this.toolStripSeparator3,
            this.centerOnSelectedEOCToolStripMenuItem,
            this.toolStripSeparator5});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // zoomFitToolStripMenuItem
            // 
            this.zoomFitToolStripMenuItem.Name = "zoomFitToolStripMenuItem";
            this.zoomFitToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.zoomFitToolStripMenuItem.Text = "Zoom Fit";
            this.zoomFitToolStripMenuItem.Click += new System.EventHandler(this.zoomFitToolStripMenuItem_Click);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // tbZoomValue
            // 
            this.tbZoomValue.AcceptsReturn = true;
            this.tbZoomValue.Name = "tbZoomValue";
            this.tbZoomValue.Size = new System.Drawing.Size(100, 23);
            this.tbZoomValue.Text = "100%";
            this.tbZoomValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbZoomValue_KeyPress);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // centerOnSelectedEOCToolStripMenuItem
            // 
            this.centerOnSelectedEOCToolStripMenuItem.Name = "centerOnSelectedEOCToolStripMenuItem";
            this.centerOnSelectedEOCToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.centerOnSelectedEOCToolStripMenuItem.Text = "Center on selected EOC";
            this.centerOnSelectedEOCToolStripMenuItem.Click += new System.EventHandler(this.centerOnSelectedEOCToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 24);
            this.MainPanel.Name = "MainPanel";
            // 
            // MainPanel.Panel1
            // 
            this.MainPanel.Panel1.Controls.Add(this.splitContainer1);
            // 
            // MainPanel.Panel2
            // 
            this.MainPanel.Panel2.Controls.Add(this.pnlAnalysis);
            this.MainPanel.Size = new System.Drawing.Size(632, 398);
            this.MainPanel.SplitterDistance = 157;
            this.MainPanel.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbHistory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tbLog);
            this.splitContainer1.Size = new System.Drawing.Size(157, 398);
            this.splitContainer1.SplitterDistance = 196;
            this.splitContainer1.TabIndex = 0;
            // 
            // lbHistory
            // 
            this.lbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHistory.FormattingEnabled = true;
            this.lbHistory.HorizontalScrollbar = true;
            this.lbHistory.Location = new System.Drawing.Point(0, 0);
            this.lbHistory.Name = "lbHistory";
            this.lbHistory.ScrollAlwaysVisible = true;
            this.lbHistory.Size = new System.Drawing.Size(157, 186);
            this.lbHistory.TabIndex = 0;
            this.toolTip.SetToolTip(this.lbHistory, "Double-click on a step to see detailed parameters for this step (only applicable for complex steps !)");
            this.lbHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbHistory_MouseDoubleClick);
            // 
            // tbLog
            // 
            this.tbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLog.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLog.Location = new System.Drawing.Point(0, 0);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbLog.Size = new System.Drawing.Size(157, 198);
            this.tbLog.TabIndex = 0;
            this.toolTip.SetToolTip(this.tbLog, "Technical informations about the operations.");
            this.tbLog.WordWrap = false;
            // 
            // pnlAnalysis
            // 
            this.pnlAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAnalysis.Location = new System.Drawing.Point(0, 0);
            this.pnlAnalysis.Name = "pnlAnalysis";
            // 
            // pnlAnalysis.Panel1
            // 
            this.pnlAnalysis.Panel1.Controls.Add(this.pnlTreeLabel);
            // 
            // pnlAnalysis.Panel2
            // 
            this.pnlAnalysis.Panel2.Controls.Add(this.pnlImage);
            this.pnlAnalysis.Size = new System.Drawing.Size(471, 398);
            this.pnlAnalysis.SplitterDistance = 157;
            this.pnlAnalysis.TabIndex = 0;
            // 
            // pnlTreeLabel
            // 
            this.pnlTreeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreeLabel.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeLabel.Name = "pnlTreeLabel";
            this.pnlTreeLabel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // pnlTreeLabel.Panel1
            // 
            this.pnlTreeLabel.Panel1.Controls.Add(this.tvGraph);
            // 
            // pnlTreeLabel.Panel2
            // 
            this.pnlTreeLabel.Panel2.Controls.Add(this.lvLabels);
            this.pnlTreeLabel.Size = new System.Drawing.Size(157, 398);
            this.pnlTreeLabel.SplitterDistance = 219;
            this.pnlTreeLabel.TabIndex = 0;
            // 
            // tvGraph
            // 
            this.tvGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGraph.ImageIndex = 0;
            this.tvGraph.ImageList = this.lvImageList;
            this.tvGraph.ItemHeight = 20;
            this.tvGraph.Location = new System.Drawing.Point(0, 0);
            this.tvGraph.Name = "tvGraph";
            this.tvGraph.SelectedImageIndex = 0;
            this.tvGraph.Size = new System.Drawing.Size(157, 219);
            this.tvGraph.TabIndex = 0;
            this.tvGraph.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGraph_NodeMouseDoubleClick);
            this.tvGraph.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGraph_AfterSelect);
            this.tvGraph.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGraph_NodeMouseClick);
            // 
            // lvImageList
            // 
            this.lvImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.lvImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvLabels
            // 
            this.lvLabels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLabels,
            this.columnCount});
            this.lvLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabels.GridLines = true;
            this.lvLabels.Location = new System.Drawing.Point(0, 0);
            this.lvLabels.Name = "lvLabels";
            this.lvLabels.Size = new System.Drawing.Size(157, 175);
            this.lvLabels.SmallImageList = this.lvImageList;
            this.lvLabels.TabIndex = 0;
            this.toolTip.SetToolTip(this.lvLabels, "List of labels. Click on a label to see all corresponding EOC in the picture.");
            this.lvLabels.UseCompatibleStateImageBehavior = false;
            this.lvLabels.View = System.Windows.Forms.View.Details;
            this.lvLabels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvLabels_MouseClick);
            this.lvLabels.SelectedIndexChanged += new System.EventHandler(this.lvLabels_SelectedIndexChanged);
            // 
            // columnLabels
            // 
            this.columnLabels.Text = "Label";
            this.columnLabels.Width = 90;
            // 
            // columnCount
            // 
            this.columnCount.Text = "Count";
            // 
            // pnlImage
            // 
            this.pnlImage.AutoScroll = true;
            this.pnlImage.AutoScrollHorizontalMaximum = 100;
            this.pnlImage.AutoScrollHorizontalMinimum = 0;
            this.pnlImage.AutoScrollHPos = 0;
            this.pnlImage.AutoScrollVerticalMaximum = 100;
            this.pnlImage.AutoScrollVerticalMinimum = 0;
            this.pnlImage.AutoScrollVPos = 0;
            this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlImage.Controls.Add(this.pbxImage);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.EnableAutoScrollHorizontal = true;
            this.pnlImage.EnableAutoScrollVertical = true;
            this.pnlImage.Location = new System.Drawing.Point(0, 0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(310, 398);
            this.pnlImage.TabIndex = 0;
            this.pnlImage.VisibleAutoScrollHorizontal = true;
            this.pnlImage.VisibleAutoScrollVertical = true;
            // 
            // pbxImage
            // 
            this.pbxImage.Location = new System.Drawing.Point(0, 0);
            this.pbxImage.Name = "pbxImage";
            this.pbxImage.Size = new System.Drawing.Size(200, 300);
            this.pbxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxImage.TabIndex = 0;
            this.pbxImage.TabStop = false;
            this.toolTip.SetToolTip(this.pbxImage, "The document. After having selected a label, click on an EOC to see where it is in the graph.");
            this.pbxImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseClick);
            this.pbxImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseDown);
            this.pbxImage.MouseHover += new System.EventHandler(this.pbxImage_MouseHover);
            this.pbxImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseUp);
            this.pbxImage.MouseEnter += new System.EventHandler(this.pbxImage_MouseEnter);
            // 
            // tvImageList
            // 
            this.tvImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1000;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuBar);
            this.MainMenuStrip = this.menuBar;
            this.Name = "MainForm";
            this.Text = "AGORA";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.MainPanel.Panel1.ResumeLayout(false);
            this.MainPanel.Panel2.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.pnlAnalysis.Panel1.ResumeLayout(false);
            this.pnlAnalysis.Panel2.ResumeLayout(false);
            this.pnlAnalysis.ResumeLayout(false);
            this.pnlTreeLabel.Panel1.ResumeLayout(false);
            this.pnlTreeLabel.Panel2.ResumeLayout(false);
            this.pnlTreeLabel.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            this.pnlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.MenuStrip menuBar;
        private System.Windows.Forms.SplitContainer MainPanel;
        private System.Windows.Forms.SplitContainer pnlTreeLabel;
        private System.Windows.Forms.SplitContainer pnlAnalysis;
        private CustomAutoScrollPanel.ScrollablePanel pnlImage;
        private System.Windows.Forms.PictureBox pbxImage;
        private System.Windows.Forms.TreeView tvGraph;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileQuitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSaveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList tvImageList;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectSelectImagesToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem scenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem l1OperationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findCCToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem projectSelectCurrentImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectLoadScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectSaveScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectNewScenarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox tbZoomValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem scenarioUndoToolStripMenuItem;
        private System.Windows.Forms.ListView lvLabels;
        private System.Windows.Forms.ColumnHeader columnLabels;
        private System.Windows.Forms.ColumnHeader columnCount;
        private System.Windows.Forms.ImageList lvImageList;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem centerOnSelectedEOCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem l2OperationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectSelectDirectoryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miscOperationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labelCreationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem applyProjectToAllImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.ToolStripMenuItem fusionToolStripMenuItem;
        private System.Windows.Forms.ListBox lbHistory;
        private System.Windows.Forms.ToolStripMenuItem projectCleanDirectoriesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem scenarioClearToolStripMenuItem1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem classifyFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem textSegmentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intersectionToolStripMenuItem;
    }
}
