/*
 * Main window of an image-analysis tool. Menu handlers fill a dialog with the current labels, hand
 * it an operator object owned by the view model, and run the matching view-model operation once
 * the dialog returns OK. Most operations run on a BackgroundWorker: the menu, tree, label list and
 * image are disabled, and a timer cycles the progress bar until completion. On completion,
 * ShowAnalysis refreshes the image, label list, graph tree and step history from the view model.
 * The image view is rebuilt in stages by ComputeViewedImage, driven by four change flags. Label
 * colours are shared by index across the list icons, tree icons and drawn boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using AForge.Imaging.Filters;

using Agora;
using Agora.ViewModel;
using Agora.Model.Project;
using Agora.Model.Utils;

using GUI.Project;
using GUI.MiscOperations;

namespace GUI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created in MainForm_Load, not in the constructor; every menu handler and display method
        /// reads state through it.
        /// </summary>
        CViewModel _ViewModel = null;
        /// <summary>
        /// Holds the most recent worker; a new one is made per operation, and the disabled controls
        /// keep a second one from starting while it runs.
        /// </summary>
        BackgroundWorker _Worker = null;

        #region VisualAnalysis
        /// <summary>
        /// Ten base colours; label k is drawn with entry k % 10.
        /// </summary>
        KnownColor[] _UsedColors = new KnownColor[] {
            KnownColor.Black,
            KnownColor.Red,
            KnownColor.Green,
            KnownColor.Blue,
            KnownColor.Cyan,
            KnownColor.Magenta,
            KnownColor.DarkGoldenrod,
            KnownColor.Salmon,
            KnownColor.Orange,
            KnownColor.Aquamarine
        };
        /// <summary>
        /// Filled by GenerateLabelColors with 100 entries; the same order is used to build
        /// lvImageList, so index i is both swatch i and box colour i.
        /// </summary>
        KnownColor[] _LabelColors = null;
        /// <summary>
        /// Full-size image from the view model, reloaded on every ShowAnalysisImage call.
        /// </summary>
        Bitmap _OriginalImage = null;
        /// <summary>
        /// _OriginalImage resized to _Scale; reused until a scale or image change forces a new
        /// resize.
        /// </summary>
        Bitmap _ScaledImage = null;
        /// <summary>
        /// Copy of _ScaledImage with boxes drawn on it; this is the bitmap shown in pbxImage.
        /// </summary>
        Bitmap _DisplayedImage = null;
        /// <summary>
        /// Zoom factor applied to the original image: 1.0 is full size, 0.5 half size. Mouse and
        /// bounding-box coordinates are converted through it.
        /// </summary>
        double _Scale = 1.0;
        /// <summary>
        /// Dirty flags read and cleared by ComputeViewedImage. A set image flag forces a rescale,
        /// and a rescale forces the label overlay to be redrawn; the graph flag adds the selected
        /// tree node's box.
        /// </summary>
        Boolean _CurrentImageChanged = true;
        Boolean _ScaleChanged = true;
        Boolean _LabelListChanged = true;
        Boolean _GraphChanged = true;
        /// <summary>
        /// Allowed zoom steps in ascending order. ScaleIncrement and ScaleDecrement move one entry,
        /// and ScaleAdjust snaps a free value down onto an entry.
        /// </summary>
        double[] _Scales = new double[] {0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0, 2.0, 3.0, 4.0, 5.0};
        /// <summary>
        /// True while the right button is held over the image; only then does the mouse wheel zoom.
        /// </summary>
        Boolean _MouseButtonRightPressed = false;
        #endregion


        /// <summary>
        /// Builds the controls, then the 100 label colours, then one swatch per colour; the
        /// swatches need _LabelColors, so the order matters.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            GenerateLabelColors();
            CreateColoredImageList();

            // The wheel handler goes on the panel because pbxImage_MouseEnter gives the panel
            // focus, and a PictureBox cannot take focus itself.
            pnlImage.MouseWheel += new MouseEventHandler(pbxImage_MouseWheel);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Frame 0 is this method, so the value is the declaring class name, "MainForm", used
            // as the trace category.
            String methodName = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;


            // Relies on the first trace listener being a DefaultTraceListener; with any other
            // listener in that slot the cast throws.
            DefaultTraceListener dtl = (DefaultTraceListener)Trace.Listeners[0] ;
            dtl.AssertUiEnabled = true;
            // Relative name, so the log file lands in the process's current working directory.
            dtl.LogFileName = "logfile.txt";
            // A second listener bound to tbLog; from here on each Trace.WriteLine goes to both
            // listeners.
            TextBoxTraceListener tbtl = new TextBoxTraceListener(tbLog);
            tbtl.IndentSize = 4;
            Trace.Listeners.Add(tbtl);

            Trace.WriteLine(DateTime.Now.ToString() + ":START", methodName);
            // The view model exists only from this point; menu handlers depend on it.
            _ViewModel = new CViewModel();
  
            this.Text = "<New Project>";
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the directory and file names that the dialogs stored in the settings, so
            // they are offered again next run.
            GUI.Properties.Settings.Default.Save();
        }


        /// <summary>
        /// The message serves as both the body and the title of the box.
        /// </summary>
        private void DisplayError(String msg)
        {
            MessageBox.Show(msg, msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fills 100 entries by repeating _UsedColors ten times, so entry k is _UsedColors[k % 10].
        /// For example, label 23 is drawn in Blue. The outer loop steps by _UsedColors.Length, one
        /// copy at a time.
        /// </summary>
        private void GenerateLabelColors()
        {
            _LabelColors = new KnownColor[10 * _UsedColors.Length];
            for(int i=0; i<_LabelColors.Length; i += _UsedColors.Length)
            {
                for (int j = 0; j < _UsedColors.Length; j++)
                {
                    _LabelColors[i + j] = _UsedColors[j];
                }
            }
        }
         
        /// <summary>
        /// Draws a solid square the size of lvImageList's images (16x16) for each entry of
        /// _LabelColors. The list view and the tree use this image list, so icon i matches box
        /// colour i.
        /// </summary>
        private void CreateColoredImageList()
        {
            foreach (KnownColor knownColor in _LabelColors)
            {
                Bitmap bmp = new Bitmap(lvImageList.ImageSize.Width, lvImageList.ImageSize.Height);
                Graphics gph = Graphics.FromImage(bmp);
                SolidBrush solidBrush = new SolidBrush(Color.FromKnownColor(knownColor));
                gph.FillRectangle(solidBrush, 0, 0, bmp.Width, bmp.Height);
                solidBrush.Dispose(); gph.Dispose();
                // Each swatch's list position equals its index in _LabelColors because they are
                // added in the same loop order.
                lvImageList.Images.Add(bmp);
            }
        }

        /// <summary>
        /// Fires only while a background operation runs. Each tick advances the bar one step (Step
        /// = 1) and wraps to 0 at the maximum, so the bar keeps cycling instead of showing real
        /// progress.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            toolStripProgressBar1.PerformStep();
            if (toolStripProgressBar1.Value >= toolStripProgressBar1.Maximum)
                toolStripProgressBar1.Value = 0;
        }

        /// <summary>
        /// Disables every control that could start or alter an operation, resets the bar and starts
        /// the progress timer.
        /// </summary>
        private void Background_DisableControls()
        {
            menuBar.Enabled = false;
            tvGraph.Enabled = false;
            lvLabels.Enabled = false;
            pbxImage.Enabled = false;
            toolStripProgressBar1.Value = 0;
            timer1.Enabled = true;
            Trace.WriteLine("Background thread started...");
        }
        
        /// <summary>
        /// Mirror of Background_DisableControls; the bar is reset after the timer stops so it does
        /// not stay part-filled.
        /// </summary>
        private void Background_EnableControls()
        {
            Trace.WriteLine("Background thread done.");
            menuBar.Enabled = true;
            tvGraph.Enabled = true;
            lvLabels.Enabled = true;
            pbxImage.Enabled = true;
            timer1.Enabled = false;
            toolStripProgressBar1.Value = 0;
        }

        /// <summary>
        /// Runs target on a thread-pool thread with parameter as e.Argument. The target must not
        /// touch controls; results reach the screen only through Background_WorkCompleted.
        /// </summary>
        private void Background_WorkStart(DoWorkEventHandler target, object parameter)
        {
            Background_DisableControls();
            _Worker = new BackgroundWorker();
            _Worker.WorkerReportsProgress = false;
            _Worker.WorkerSupportsCancellation = false;
            // The completion handler is attached before RunWorkerAsync so it cannot be missed.
            _Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_WorkCompleted);
            _Worker.DoWork += target;
            _Worker.RunWorkerAsync(parameter);
        }

        /// <summary>
        /// Raised on the UI thread because the worker was started from it, so controls can be
        /// touched here. A failed operation shows its error and leaves the view as it was.
        /// Otherwise the label flag is set so that boxes are redrawn from the operation's results.
        /// </summary>
        private void Background_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Controls come back first, so the form is usable again even when an error box
            // follows.
            Background_EnableControls();
            if (e.Error != null)
            {
                DisplayError(e.Error.Message);
                return;
            }
            _LabelListChanged = true;
            ShowAnalysis();
        }

        /// <summary>
        /// Worker body: loads the project file named by the argument into the view model.
        /// </summary>
        private void Background_ProjectOpen(object sender, DoWorkEventArgs e)
        {
            _ViewModel.ProjectOpen((String)e.Argument);
        }

        /// <summary>
        /// Pre-fills the open dialog from saved settings and stores the chosen directory and file
        /// name back into the settings. It then loads the project on the worker.
        /// </summary>
        private void fileOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = GUI.Properties.Settings.Default.projectDirectory;
            openFileDialog1.InitialDirectory = GUI.Properties.Settings.Default.projectDirectory;
            openFileDialog1.Filter = "Agora Project (*.xml)|*.xml";
            openFileDialog1.FileName = GUI.Properties.Settings.Default.projectFilename;
            DialogResult res = openFileDialog1.ShowDialog();
            String projectFilename = openFileDialog1.FileName;
            GUI.Properties.Settings.Default.projectDirectory = Path.GetDirectoryName(projectFilename);
            GUI.Properties.Settings.Default.projectFilename = Path.GetFileName(projectFilename);
            if (res == DialogResult.OK)
            {
                try
                {
                    this.Text = GUI.Properties.Settings.Default.projectFilename;
                    // The title is set before the load finishes, so it shows the new name even
                    // while the load is still running.
                    Background_WorkStart(new DoWorkEventHandler(Background_ProjectOpen), 
                        projectFilename);
                    // Set on the UI thread right after the worker starts. The completion handler
                    // also runs on this thread and cannot run before this handler returns, so the
                    // flag is set before ShowAnalysis rescales.
                    _CurrentImageChanged = true;
                }
                catch (CExceptionViewModel ex)
                {
                    DisplayError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs synchronously; the display is not refreshed here.
        /// </summary>
        private void fileNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _ViewModel.ProjectCreateNew();
                this.Text = "<New Project>";
            }
            catch (CExceptionViewModel ex)
            {
                DisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Same settings round-trip as opening, but saving runs synchronously on the UI thread; the
        /// title changes only after ProjectSave returns without throwing.
        /// </summary>
        private void fileSaveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Title = GUI.Properties.Settings.Default.projectDirectory;
            saveFileDialog1.InitialDirectory = GUI.Properties.Settings.Default.projectDirectory;
            saveFileDialog1.FileName = GUI.Properties.Settings.Default.projectFilename;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = "Agora Project (*.xml)|*.xml";
            DialogResult res = saveFileDialog1.ShowDialog();
            String projectFilename = saveFileDialog1.FileName;
            GUI.Properties.Settings.Default.projectDirectory = Path.GetDirectoryName(projectFilename);
            GUI.Properties.Settings.Default.projectFilename = Path.GetFileName(projectFilename);
            if (res == DialogResult.OK)
            {
                try
                {
                    // Errors from ProjectSave arrive as CExceptionViewModel and are shown in a
                    // box; any other exception type passes up uncaught.
                    _ViewModel.ProjectSave(projectFilename);
                    this.Text = GUI.Properties.Settings.Default.projectFilename;
                }
                catch (CExceptionViewModel ex)
                {
                    DisplayError(ex.Message);
                }
            }
        }

        /// <summary>
        /// The form closes only if ProjectClose does not throw; after a CExceptionViewModel the
        /// window stays open with the error shown.
        /// </summary>
        private void fileQuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _ViewModel.ProjectClose();
                this.Close();
            }
            catch (CExceptionViewModel ex)
            {
                DisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Stores the chosen folder in the settings and passes it to the view model; a cancelled
        /// dialog changes nothing.
        /// </summary>
        private void projectSelectDirectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = GUI.Properties.Settings.Default.projectDirectory;
            folderBrowserDialog1.SelectedPath = GUI.Properties.Settings.Default.projectDirectory;
            DialogResult res = folderBrowserDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                String projectDir = folderBrowserDialog1.SelectedPath;
                GUI.Properties.Settings.Default.projectDirectory = projectDir;
                _ViewModel.ProjectSetProjectDirectory(projectDir);
            }
        }

        /// <summary>
        /// The browser starts at the project directory, and the chosen folder's full path is both
        /// saved and sent to the view model.
        /// </summary>
        private void projectSelectImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = GUI.Properties.Settings.Default.projectImagesSubDirectory;
            folderBrowserDialog1.SelectedPath = GUI.Properties.Settings.Default.projectDirectory;
            DialogResult res = folderBrowserDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                String imagesDir = folderBrowserDialog1.SelectedPath;
                GUI.Properties.Settings.Default.projectImagesSubDirectory = imagesDir;
                _ViewModel.ProjectSetImagesSubDirectory(imagesDir);
            }
        }

        /// <summary>
        /// Worker body: makes the file named by the argument the view model's current image.
        /// </summary>
        private void Background_ProjectSelectCurrentImage(object sender, DoWorkEventArgs e)
        {
            _ViewModel.ProjectSelectCurrentImage((String)e.Argument);
        }

        /// <summary>
        /// Lists the project's images in a picker dialog and loads the chosen one on the worker.
        /// </summary>
        private void projectSelectCurrentImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectCurrentImage frm = new SelectCurrentImage();
            frm.SetImageFilenames(_ViewModel.ProjectGetImages());
            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // OK with nothing selected does nothing.
                if(frm.lvSelectCurrentImage.SelectedItems.Count > 0)
                {
                    // The file name is read from the item's second column, not from its main text.
                    String imageFilename = frm.lvSelectCurrentImage.SelectedItems[0].SubItems[1].Text;
                    try
                    {
                        Background_WorkStart(new DoWorkEventHandler(Background_ProjectSelectCurrentImage),
                        imageFilename);
                        // Forces a full rescale once the new image arrives, since the old scaled
                        // bitmap belongs to the previous image.
                        _CurrentImageChanged = true;
                    }
                    catch (CExceptionViewModel ex)
                    {
                        DisplayError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs synchronously after the user confirms; no display refresh follows.
        /// </summary>
        private void projectCleanDirectoriesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("WARNING : Project's directories will be cleaned !", "WARNING", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (res == DialogResult.OK)
            {
                GLOBALDATA.CleanDestinationDirectories();
            }
        }

        private void Background_ProjectScenarioLoad(object sender, DoWorkEventArgs e)
        {
            _ViewModel.ProjectScenarioLoad((String)e.Argument);
        }

        /// <summary>
        /// Pre-fills from saved settings and loads the scenario on the worker. Only the file name
        /// is remembered; the dialog opens in the project directory.
        /// </summary>
        private void projectLoadScenarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = GUI.Properties.Settings.Default.projectDirectory;
            openFileDialog1.InitialDirectory = GUI.Properties.Settings.Default.projectDirectory;
            openFileDialog1.Filter = "Agora Scenario (*.xml)|*.xml";
            openFileDialog1.FileName = GUI.Properties.Settings.Default.scenarioFilename;
            DialogResult res = openFileDialog1.ShowDialog();
            String scenarioFilename = openFileDialog1.FileName;
            // Only the name part is kept, so the next dialog looks for it in the project
            // directory.
            GUI.Properties.Settings.Default.scenarioFilename = Path.GetFileName(scenarioFilename);
            if (res == DialogResult.OK)
            {
                try
                {
                    Background_WorkStart(new DoWorkEventHandler(Background_ProjectScenarioLoad),
                        scenarioFilename);
                    _CurrentImageChanged = true;
                }
                catch (CExceptionViewModel ex)
                {
                    DisplayError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves synchronously on the UI thread; errors of type CExceptionViewModel are shown in a
        /// box.
        /// </summary>
        private void projectSaveScenarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Title = GUI.Properties.Settings.Default.projectDirectory;
            saveFileDialog1.InitialDirectory = GUI.Properties.Settings.Default.projectDirectory;
            saveFileDialog1.FileName = GUI.Properties.Settings.Default.scenarioFilename;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = "Agora Scenario (*.xml)|*.xml";
            DialogResult res = saveFileDialog1.ShowDialog();
            String scenarioFilename = saveFileDialog1.FileName;
            GUI.Properties.Settings.Default.scenarioFilename = Path.GetFileName(scenarioFilename);
            if (res == DialogResult.OK)
            {
                try
                {
                    _ViewModel.ProjectScenarioSave(scenarioFilename);
                }
                catch (CExceptionViewModel ex)
                {
                    DisplayError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Worker body with no argument: runs the view model's apply step for the whole project.
        /// </summary>
        private void Background_ProjectApply(object sender, DoWorkEventArgs e)
        {
            _ViewModel.ProjectApply();
        }

        /// <summary>
        /// Asks for confirmation first, since the message warns of cleaned directories and a long
        /// run; Cancel leaves everything untouched.
        /// </summary>
        private void applyScenarioToAllImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Directories will be cleaned, and the whole exportation process may take very long time...", 
                "AGORA", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning );
            if(res == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_ProjectApply), null);
            }
        }

        /// <summary>
        /// Synchronous; ShowAnalysis then reloads the image, labels, graph and history from the
        /// cleared state.
        /// </summary>
        private void scenarioClearToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _ViewModel.ProjectScenarioClear();
            ShowAnalysis();
        }

        /// <summary>
        /// Synchronous; the history list is rebuilt by ShowAnalysis, so the removed step disappears
        /// from lbHistory.
        /// </summary>
        private void scenarioUndoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ViewModel.ScenarioRemoveLastStep();
            ShowAnalysis();
        }

        /// <summary>
        /// Success is read from the dialog's own Result property. The entered name is written into
        /// the view model's label operator before MiscCreateLabel runs.
        /// </summary>
        private void labelCreationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LabelCreation frm = new LabelCreation();
            frm.ShowDialog();
            if (frm.Result == DialogResult.OK)
            {
                _ViewModel.MiscOperatorCreateLabel.EOCTypeName = frm.LabelName;
                _ViewModel.MiscCreateLabel();
                ShowAnalysis();
            }
        }

        /// <summary>
        /// Worker body: receives the export dialog itself as the argument.
        /// </summary>
        private void Background_MiscExportResults(object sender, DoWorkEventArgs e)
        {
            MiscExportResults((ExportResults)e.Argument);
        }

        /// <summary>
        /// Copies the dialog's choices into the export operator, then runs the export; it executes
        /// on the worker thread.
        /// </summary>
        private void MiscExportResults(ExportResults frm)
        {
            _ViewModel.MiscOperatorExportResults.AltoGenerateThumbnails = frm.AltoGenerateThumbnails;
            _ViewModel.MiscOperatorExportResults.AltoIllustrationEOCTypes = frm.LabelsAltoIllustration;
            _ViewModel.MiscOperatorExportResults.AltoStringEOCTypes = frm.LabelsAltoString;
            _ViewModel.MiscOperatorExportResults.AltoTextblockEOCTypes = frm.LabelsAltoBlock;
            _ViewModel.MiscOperatorExportResults.AltoTextlineEOCTypes = frm.LabelsAltoLine;
            _ViewModel.MiscOperatorExportResults.AltoWordEOCTypes = frm.LabelsAltoWord;
            _ViewModel.MiscExportResults();
        }

        /// <summary>
        /// Offers the current labels for mapping and starts the export on the worker only after OK.
        /// </summary>
        private void exportResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportResults frm = new ExportResults();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_MiscExportResults), frm);
            }
        }

        /// <summary>
        /// Worker body: unpacks the dialog and runs the operation.
        /// </summary>
        private void Background_FindCC(object sender, DoWorkEventArgs e)
        {
            FindCC((L1Operations.FindCC)e.Argument);
        }

        /// <summary>
        /// The dialog argument is not read; L1FindCC takes no arguments, so the operator object
        /// that the dialog received holds the settings.
        /// </summary>
        private void FindCC(L1Operations.FindCC frm)
        {
            _ViewModel.L1FindCC();
        }

        /// <summary>
        /// Pattern shared by the L1, L2 and L3 handlers: fill the dialog with labels, hand it the
        /// view model's operator, and run on OK.
        /// </summary>
        private void findCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L1Operations.FindCC frm = new L1Operations.FindCC();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            // The dialog gets the view model's own operator object, not a copy made here, so it is
            // the operator L1FindCC uses.
            frm.Operator = _ViewModel.L1OperatorFindCC;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_FindCC), frm);
            }
        }


        /// <summary>
        /// Unlike Find CC, deletion runs synchronously on the UI thread and refreshes the view
        /// directly.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L1Operations.Delete frm = new L1Operations.Delete();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.Operator = _ViewModel.L1OperatorDelete;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                _ViewModel.L1Delete();
                ShowAnalysis();
            }
        }

        /// <summary>
        /// NbDimensions is the length of the array from AnalysisGetDimensions. Like Delete, this
        /// runs synchronously and refreshes at once.
        /// </summary>
        private void setFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L1Operations.SetFeatures frm = new L1Operations.SetFeatures();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
            frm.Operator = _ViewModel.L1OperatorSetFeatures;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                _ViewModel.L1SetFeatures();
                ShowAnalysis();
            }
        }

        /// <summary>
        /// Worker body for Insert; L1Insert ignores the dialog and runs the view model's insert
        /// operator.
        /// </summary>
        private void Background_L1Insert(object sender, DoWorkEventArgs e)
        {
            L1Insert((L1Operations.Insert)e.Argument);
        }

        private void L1Insert(L1Operations.Insert frm)
        {
            _ViewModel.L1Insert();
        }

        /// <summary>
        /// Configures the insert operator through the dialog, including the dimension count, then
        /// runs it on the worker.
        /// </summary>
        private void insertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L1Operations.Insert frm = new L1Operations.Insert();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
            frm.Operator = _ViewModel.L1OperatorInsert;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_L1Insert), frm);
            }
        }

        /// <summary>
        /// Worker body: unpacks the dialog; L2ClassifyByFeatures does not read it.
        /// </summary>
        private void Background_L2ClassifyByFeatures(object sender, DoWorkEventArgs e)
        {
            L2ClassifyByFeatures((L2Operations.ClassifyByFeatures)e.Argument);
        }

        private void L2ClassifyByFeatures(L2Operations.ClassifyByFeatures frm)
        {
            _ViewModel.L2ClassifyByFeatures();
        }

        /// <summary>
        /// Same dialog-then-worker pattern, using the classify operator and the dimension count.
        /// </summary>
        private void classifyByFeaturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L2Operations.ClassifyByFeatures frm = new L2Operations.ClassifyByFeatures();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
            frm.Operator = _ViewModel.L2OperatorClassifyByFeatures;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_L2ClassifyByFeatures), frm);
            }
        }

        /// <summary>
        /// Worker body for Fusion; the dialog argument is cast but unused by L2OperationsFusion.
        /// </summary>
        private void Background_L2OperationsFusion(object sender, DoWorkEventArgs e)
        {
            L2OperationsFusion((L2Operations.Fusion)e.Argument);
        }

        private void L2OperationsFusion(L2Operations.Fusion frm)
        {
            _ViewModel.L2Fusion();
        }

        /// <summary>
        /// Runs the fusion operator on the worker once the dialog returns OK.
        /// </summary>
        private void fusionL2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L2Operations.Fusion frm = new L2Operations.Fusion();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
            frm.Operator = _ViewModel.L2OperatorFusion;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_L2OperationsFusion), frm);
            }
        }
        /// <summary>
        /// Worker body for Intersection; as with the other L2 steps, only the operator's state
        /// matters.
        /// </summary>
        private void Background_L2OperationsIntersection(object sender, DoWorkEventArgs e)
        {
            L2OperationsIntersection((L2Operations.Intersection)e.Argument);
        }

        private void L2OperationsIntersection(L2Operations.Intersection frm)
        {
            _ViewModel.L2Intersect();
        }

        /// <summary>
        /// Runs the intersect operator on the worker once the dialog returns OK.
        /// </summary>
        private void intersectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L2Operations.Intersection frm = new L2Operations.Intersection();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
            frm.Operator = _ViewModel.L2OperatorIntersect;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_L2OperationsIntersection), frm);
            }
        }

        /// <summary>
        /// The text-segmentation dialog receives no dimension count, unlike the L2 dialogs.
        /// </summary>
        private void textSegmentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            L3Operations.TextSegmentation frm = new L3Operations.TextSegmentation();
            frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
            frm.Operator = _ViewModel.L3OperatorTextSegmentation;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Background_WorkStart(new DoWorkEventHandler(Background_L3OperationsTextSegmentation), frm);
            }
        }

        /// <summary>
        /// Worker body: unpacks the dialog; L3OperationTextSegmentation runs the view model's
        /// operator without reading it.
        /// </summary>
        private void Background_L3OperationsTextSegmentation(object sender, DoWorkEventArgs e)
        {
            L3OperationTextSegmentation((L3Operations.TextSegmentation)e.Argument);
        }

        private void L3OperationTextSegmentation(L3Operations.TextSegmentation frm)
        {
            _ViewModel.L3TextSegmentation();
        }
        #region Visual Analysis

        /// <summary>
        /// Picks the largest zoom step that fits the panel, redraws, and updates the zoom text.
        /// </summary>
        private void zoomFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FitToScreen();
            ShowAnalysisImage();
            RefreshTBZoomValue();
        }

        /// <summary>
        /// Moves one entry up _Scales, e.g. 0.9 to 1.0; at 5.0, the last entry, it stays.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScaleIncrement();
            ShowAnalysisImage();
            RefreshTBZoomValue();
        }

        /// <summary>
        /// Moves one entry down _Scales, e.g. 2.0 to 1.0; at 0.1, the first entry, it stays.
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScaleDecrement();
            ShowAnalysisImage();
            RefreshTBZoomValue();
        }

        /// <summary>
        /// Shows the scale as a percentage, e.g. 0.5 becomes "50%".
        /// </summary>
        private void RefreshTBZoomValue()
        {
            tbZoomValue.Text = (_Scale * 100).ToString() + "%";
        }

        /// <summary>
        /// Applies the typed zoom on Enter. Example: "250" gives 2.5, which ScaleAdjust snaps to
        /// 2.0, and the box then shows "200%".
        /// </summary>
        private void tbZoomValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Text still ending in "%", such as the "100%" this form writes back, does not
                    // parse and throws FormatException, which lands in the fit branch.
                    double value = double.Parse(tbZoomValue.Text);
                    _Scale = value / 100.0;
                    ScaleAdjust();
                    ShowAnalysisImage();
                    RefreshTBZoomValue();
                }
                catch (FormatException)
                {
                    // Unparseable input is treated as a request to fit the image to the panel.
                    FitToScreen();
                    ShowAnalysisImage();
                    RefreshTBZoomValue();
                }
            }
        }

        /// <summary>
        /// Order matters: the image is redrawn first, using the label selection as it stands, and
        /// the label list and tree are rebuilt after it.
        /// </summary>
        private void ShowAnalysis()
        {
            ShowAnalysisImage();
            ShowAnalysisLabels();
            ShowAnalysisGraph();
            ShowScenario();
        }

        /// <summary>
        /// Uses exact equality, so it moves only when _Scale is exactly one of the table values. A
        /// value outside the table, such as 7.5 typed in, is left as is, yet still forces a resize.
        /// </summary>
        private void ScaleIncrement()
        {
            for (int i = 0; i < _Scales.Length - 1; i++)
            {
                if (_Scale == _Scales[i])
                {
                    _Scale = _Scales[i + 1];
                    break;
                }
            }
            // Set even when no step was taken, so the next ComputeViewedImage resizes again.
            _ScaleChanged = true;
        }

        /// <summary>
        /// Same exact-match rule as ScaleIncrement, stepping the other way.
        /// </summary>
        private void ScaleDecrement()
        {
            for (int i = 1; i < _Scales.Length; i++)
            {
                if (_Scale == _Scales[i])
                {
                    _Scale = _Scales[i - 1];
                    break;
                }
            }
            _ScaleChanged = true;
        }

        /// <summary>
        /// Snaps down to the largest entry not above _Scale: 0.47 gives 0.4, and 1.5 gives 1.0.
        /// Values below 0.1, or at or above 5.0, match no interval and stay as they are.
        /// </summary>
        private void ScaleAdjust()
        {
            for (int i = 0; i < _Scales.Length - 1; i++)
            {
                // Half-open interval, so a value already equal to an entry stays on that entry.
                if (_Scales[i] <= _Scale && _Scale < _Scales[i + 1])
                {
                    _Scale = _Scales[i];
                    break;
                }
            }
            _ScaleChanged = true;
        }

        /// <summary>
        /// The image is fetched anew every time, but a new bitmap is only resized when
        /// _CurrentImageChanged says so.
        /// </summary>
        private void ShowAnalysisImage()
        {
            _OriginalImage = _ViewModel.AnalysisGetCurrentImage();
            ComputeViewedImage();
        }

        /// <summary>
        /// Takes the smaller of the width and height ratios, so the whole image fits, then snaps
        /// down onto a table step.
        /// </summary>
        private void FitToScreen()
        {
            // Is an image displayed ?
            if (_OriginalImage == null)
                return;

            // Example: panel 310x398 and image 2480x3508 give 0.125 and about 0.113; the minimum,
            // 0.113, snaps to 0.1.
            _Scale = Math.Min(
                ((double)pbxImage.Parent.Width) / _OriginalImage.Width,
                ((double)pbxImage.Parent.Height) / _OriginalImage.Height);
            ScaleAdjust();
        }

        /// <summary>
        /// Rebuilds only the stages whose flags are set, each stage setting the flag of the next:
        /// image to scale, scale to labels. Does nothing until the view model has produced an
        /// image.
        /// </summary>
        private void ComputeViewedImage()
        {

            // Is an image displayed ?
            if (_OriginalImage == null)
                return;

            // A new image invalidates the resized copy, so the scale stage is forced.
            if (_CurrentImageChanged == true)
            {
                _CurrentImageChanged = false;
                _ScaleChanged = true;
            }

            // Only compute a new scale if scale has changed
            if (_ScaleChanged == true)
            {
                _ScaleChanged = false;

                // Rounded to the nearest pixel: 2480x3508 at 0.1 becomes 248x351.
                int newWidth = Convert.ToInt32(_OriginalImage.Width * _Scale);
                int newHeight = Convert.ToInt32(_OriginalImage.Height * _Scale);
                ResizeNearestNeighbor resizefilter = new ResizeNearestNeighbor(newWidth, newHeight);
                _ScaledImage = resizefilter.Apply(_OriginalImage);

                // The boxes were drawn on the old scaled bitmap, so they must be redrawn on the
                // new one.
                _LabelListChanged = true;
            }

            if (_LabelListChanged == true)
            {
                _LabelListChanged = false;
                // Fetched fresh so that colour indices follow the view model's current order.
                List<String> labels = _ViewModel.AnalysisGetLabels();
                // Starts from a clean copy each time, so boxes of deselected labels do not remain.
                _DisplayedImage = (Bitmap)_ScaledImage.Clone();
                Graphics graph = Graphics.FromImage(_DisplayedImage);
                foreach (ListViewItem lvItem in lvLabels.SelectedItems)
                {
                    String label = lvItem.Text;
                    // Skips list items left from an earlier label list that the view model no
                    // longer reports.
                    if (!labels.Contains(label))
                        continue;
                    int index = labels.IndexOf(label);

                    // The colour index is the label's position in the view model list, the same
                    // index ShowAnalysisLabels gives its icon.
                    Pen pen = new Pen(Color.FromKnownColor(_LabelColors[index]));
                    pen.Width = 3;

                    List<Rectangle> l_rect = _ViewModel.AnalysisGetBoundingBoxes(label);
                    foreach (Rectangle r in l_rect)
                    {
                        // Box scaled to screen pixels, one pixel narrower and shorter so its edge
                        // stays inside the area. Example at 0.5: (100,50,40,20) becomes
                        // (50,25,19,9).
                        Rectangle rectangle = new Rectangle(
                            (int)(r.X * _Scale),
                            (int)(r.Y * _Scale),
                            (int)(r.Width * _Scale) - 1,
                            (int)(r.Height * _Scale - 1));
                        graph.DrawRectangle(pen, rectangle);
                    }
                    pen.Dispose();
                }
                graph.Dispose();
            }

            // This block also starts from a fresh clone. When it runs in the same call as the
            // label block, it replaces the label boxes, and only the selected tree node's box is
            // shown; the label block's bitmap, never displayed, is disposed.
            if (_GraphChanged == true)
            {
                _GraphChanged = false;
                if (_DisplayedImage != pbxImage.Image) _DisplayedImage.Dispose();
                _DisplayedImage = (Bitmap)_ScaledImage.Clone();
                Graphics graph = Graphics.FromImage(_DisplayedImage);

                TreeNode tNode = tvGraph.SelectedNode;
                if (tNode != null)
                {
                    // The node's icon index doubles as its colour index, since tvGraph uses the
                    // same image list as the label list.
                    int labelIndex = tNode.ImageIndex;
                    // The node's Tag is passed back to the view model to look up the node's box in
                    // original-image coordinates.
                    Rectangle boundingbox = _ViewModel.AnalysisGraphGetBoundingBox(tNode.Tag);

                    Pen pen = new Pen(Color.FromKnownColor(_LabelColors[labelIndex]));
                    pen.Width = 3;
                    Rectangle rectangle = new Rectangle(
                            (int)(boundingbox.X * _Scale),
                            (int)(boundingbox.Y * _Scale),
                            (int)(boundingbox.Width * _Scale) - 1,
                            (int)(boundingbox.Height * _Scale - 1));
                    graph.DrawRectangle(pen, rectangle);
                    pen.Dispose();
                }
                graph.Dispose();
            }
            // The bitmap shown until now is disposed once the picture box no longer holds it.
            Image previous = pbxImage.Image;
            pbxImage.Image = _DisplayedImage;
            if (previous != null && previous != _DisplayedImage) previous.Dispose();
        }

        /// <summary>
        /// Left click turns screen pixels back into image pixels and shows them in the status bar.
        /// With a label selected, it also selects the nearest node of that label in the tree.
        /// </summary>
        private void pbxImage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xClick = e.X;
                int yClick = e.Y;
                // Divides by the zoom and rounds: a click at (120,40) at scale 0.5 gives image
                // point (240,80).
                int x = Convert.ToInt32((Convert.ToDouble(xClick) / _Scale));
                int y = Convert.ToInt32((Convert.ToDouble(yClick) / _Scale));
                toolStripStatusLabel1.Text = "X=" + x.ToString() + " Y=" + y.ToString();

                // If a labelis selected, try to find the nearest EOC
                if (lvLabels.SelectedItems.Count > 0)
                {
                    String label = lvLabels.SelectedItems[0].Text;
                    // Only the first selected label is searched, starting from the tree's root
                    // node, which is passed twice.
                    TreeNode nearestEOCNode = _ViewModel.SearchNearestTreeNode(tvGraph.Nodes[0], tvGraph.Nodes[0], label, x, y);
                    // Setting the selection raises AfterSelect, which redraws the found node's
                    // box.
                    tvGraph.SelectedNode = nearestEOCNode;
                }


            }
        }

        private void pbxImage_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives the panel focus so its MouseWheel handler receives wheel events while the pointer
        /// is over the image.
        /// </summary>
        private void pbxImage_MouseEnter(object sender, EventArgs e)
        {
            pnlImage.Focus();
        }

        /// <summary>
        /// Press and release of the right button bracket the wheel-zoom gesture.
        /// </summary>
        private void pbxImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _MouseButtonRightPressed = true;
            }
        }

        private void pbxImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _MouseButtonRightPressed = false;
            }
        }

        /// <summary>
        /// Zooms only while the right button is held; otherwise the wheel scrolls the panel as
        /// usual.
        /// </summary>
        private void pbxImage_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_MouseButtonRightPressed == true)
            {
                // A negative delta, the wheel turned toward the user, zooms in; a positive one
                // zooms out.
                if (e.Delta < 0)
                {
                    ScaleIncrement();
                }
                else
                {
                    ScaleDecrement();
                }
                // After redrawing, the event is marked handled so that the panel does not also
                // scroll by the same wheel turn.
                ShowAnalysisImage();
                RefreshTBZoomValue();
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Scrolls the panel so the centre of the selected node's box sits mid-view. Example: box
        /// (1000,2000,200,100) at 0.5 has its centre at scaled (550,1025); with a visible width of
        /// 300 the horizontal position becomes 400.
        /// </summary>
        private void CenterOnSelectedEOC()
        {
            TreeNode selectedNode = tvGraph.SelectedNode;
            if (selectedNode != null)
            {
                Rectangle rect = _ViewModel.AnalysisGraphGetBoundingBox(selectedNode.Tag);
                // Centre in original-image pixels, with integer division on the halves.
                int x = rect.X + rect.Width / 2;
                int y = rect.Y + rect.Height / 2;
                int xScaled = (int)(x * _Scale);
                int yScaled = (int)(y * _Scale);
                // LargeChange is taken as the visible extent, so subtracting half of it puts the
                // point in the middle of the view.
                pnlImage.AutoScrollHPos = xScaled - pnlImage.HorizontalScroll.LargeChange / 2;
                pnlImage.performScrollHorizontal(ScrollEventType.ThumbPosition);
                pnlImage.AutoScrollVPos = yScaled - pnlImage.VerticalScroll.LargeChange / 2;
                pnlImage.performScrollVertical(ScrollEventType.ThumbPosition);
            }
        }

        #endregion
        #region Analysis

        /// <summary>
        /// Menu route to CenterOnSelectedEOC; right-clicking a tree node is the other.
        /// </summary>
        private void centerOnSelectedEOCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CenterOnSelectedEOC();
        }

        /// <summary>
        /// Rebuilds the label list from the view model. Each item gets icon index i, which ties its
        /// swatch to the colour used for that label's boxes.
        /// </summary>
        private void ShowAnalysisLabels()
        {
            List<String> labels = _ViewModel.AnalysisGetLabels();
            lvLabels.Items.Clear();
            for(int i=0; i<labels.Count; i++)
            {
                String label = labels[i];
                // Adding items clears no selection by itself, but the Clear above drops the old
                // items together with their selection.
                lvLabels.Items.Add(label, i);
            }
            lvLabels.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Both selection changes and clicks force the label overlay to be redrawn with the current
        /// selection.
        /// </summary>
        private void lvLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            _LabelListChanged = true;
            ShowAnalysisImage();
        }

        private void lvLabels_MouseClick(object sender, MouseEventArgs e)
        {
            _LabelListChanged = true;
            ShowAnalysisImage();
        }

        /// <summary>
        /// Replaces the tree with the root node from the view model and expands it fully; it is
        /// hidden during the rebuild so it is not repainted node by node.
        /// </summary>
        private void ShowAnalysisGraph()
        {
            tvGraph.Visible = false;
            tvGraph.Nodes.Clear();
            tvGraph.Nodes.Add(_ViewModel.AnalysisGetGraph());
            tvGraph.ExpandAll();
            tvGraph.Visible = true;
        }

        /// <summary>
        /// Right click centres on the tree's current selection, not on e.Node, the node under the
        /// pointer.
        /// </summary>
        private void tvGraph_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
                CenterOnSelectedEOC();
        }

        private void tvGraph_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// A new selection forces the graph stage, so only that node's box is drawn over the scaled
        /// image.
        /// </summary>
        private void tvGraph_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _GraphChanged = true;
            ShowAnalysisImage();
        }
        #endregion

        #region Scenario
        /// <summary>
        /// Binding replaces the list contents; the item order is taken as the step order used by
        /// lbHistory_MouseDoubleClick.
        /// </summary>
        private void ShowScenario()
        {
            lbHistory.DataSource = _ViewModel.ScenarioGetStepStrings();
        }
        #endregion

        /// <summary>
        /// Opens the dialog for the double-clicked step with that step's own operator, so its
        /// parameters can be viewed. Types are compared exactly, so a subclass of an operator
        /// matches none of the branches, and steps of other types open nothing.
        /// </summary>
        private void lbHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = lbHistory.SelectedIndex;
            // The index from the string list is checked against the operator list, so a mismatch
            // in length returns instead of throwing.
            List<CStepOperator> l_op = _ViewModel.ScenarioGetStepOperators();
            if (index < 0 || index >= l_op.Count)
                return;
            CStepOperator stepOperator = l_op[index];

            // The dialog result is ignored here: no operation is run and the view is not refreshed
            // afterwards.
            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel1.CFindCC))
            {
                L1Operations.FindCC frm = new L1Operations.FindCC();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.Operator = (Agora.Model.OperatorLevel1.CFindCC)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel1.CDelete))
            {
                L1Operations.Delete frm = new L1Operations.Delete();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.Operator = (Agora.Model.OperatorLevel1.CDelete)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel1.CInsert))
            {
                L1Operations.Insert frm = new L1Operations.Insert();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
                frm.Operator = (Agora.Model.OperatorLevel1.CInsert)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel1.CSetFeatures))
            {
                L1Operations.SetFeatures frm = new L1Operations.SetFeatures();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
                frm.Operator = (Agora.Model.OperatorLevel1.CSetFeatures)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel2.CClassifyByFeatures))
            {
                L2Operations.ClassifyByFeatures frm = new L2Operations.ClassifyByFeatures();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
                frm.Operator = (Agora.Model.OperatorLevel2.CClassifyByFeatures)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel2.CFusion))
            {
                L2Operations.Fusion frm = new L2Operations.Fusion();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
                frm.Operator = (Agora.Model.OperatorLevel2.CFusion)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel2.CIntersect))
            {
                L2Operations.Intersection frm = new L2Operations.Intersection();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.NbDimensions = _ViewModel.AnalysisGetDimensions().Length;
                frm.Operator = (Agora.Model.OperatorLevel2.CIntersect)stepOperator;
                frm.ShowDialog();
            }

            if (stepOperator.GetType() == typeof(Agora.Model.OperatorLevel3.CTextSegmentation))
            {
                L3Operations.TextSegmentation frm = new L3Operations.TextSegmentation();
                frm.Labels.AddRange(_ViewModel.AnalysisGetLabels());
                frm.Operator = (Agora.Model.OperatorLevel3.CTextSegmentation)stepOperator;
                frm.ShowDialog();
            }

        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
