/*
 * Wraps one project object for the user interface, covering project and scenario lifecycle,
 * recording scenario steps, and queries on the analysis result. Each operator section keeps a
 * template operator that the interface edits through its property. The matching method checks that
 * the scenario dimensions are set, then clones the template into a new step, so later edits to the
 * template leave recorded steps unchanged. Save and load failures for projects and scenarios are
 * rethrown as CExceptionViewModel, with the file name and the inner message. The analysis methods
 * walk the scenario's analysis graph to produce bounding boxes, a TreeNode tree and a debug image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agora.Model.Project;
using Agora.Model.OperatorLevel1;
using Agora.Model.OperatorLevel2;
using Agora.Model.OperatorLevel3;
using Agora.Model.OperatorMisc;
using Agora.Model.ImageAnalysis;
using System.Drawing;
using System.Windows.Forms;


namespace Agora.ViewModel
{
	public class CViewModel
	{
		#region Project

		/// <summary>
		/// Every method reads this field, so it starts as a fresh project. ProjectCreateNew,
		/// ProjectOpen and ProjectClose replace it.
		/// </summary>
		private CProject _Project = new CProject();

		#region Methods

		/// <summary>
		/// ProjectClose throws while anything is unsaved, so the project is only replaced once the
		/// current one is saved.
		/// </summary>
		public void ProjectCreateNew()
		{
			ProjectClose();
			_Project = new CProject();
		}

		public void ProjectSave(string filename)
		{
			try
			{
				_Project.Save(filename);
			}
			catch (Exception e)
			{
				// The message joins the table text, the file name and the cause, for example
				// "Cannot save project: p.xml (denied)".
				throw new CExceptionViewModel(CExceptionViewModel.Type.ProjectCannotSave, filename + " (" + e.Message + ")");
			}
		}

		public void ProjectOpen(string filename)
		{
			// Throws if the project or its scenario is unsaved, and the current project is then
			// kept. If Load then fails, _Project is the empty project that ProjectClose left.
			ProjectClose();

			_Project = CProject.Load(filename);
		}

		public void ProjectClose()
		{

			// An unsaved project is reported before an unsaved scenario, so when both are unsaved
			// only ProjectNotSaved is thrown.
			if (_Project.NotSaved)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ProjectNotSaved);

			if (_Project.Scenario.NotSaved)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioNotSaved);

			// Leaves an empty project, so that closing again or creating a new project still works.
			_Project = new CProject();
		}

		public void ProjectSetProjectDirectory(string dir)
		{
			_Project.SetDirectory(dir);
		}

		/// <summary>
		/// For example, with the project directory C:\P, the value C:\P\img passes because
		/// "C:\P\img\" starts with "C:\P\". The value C:\Pics fails because "C:\Pics\" does not.
		/// </summary>
		public void ProjectSetImagesSubDirectory(string dir)
		{
			// The check is a prefix match on the string against the project directory, ended by a
			// separator so that a sibling folder whose name only begins with it is refused.
			if (!(dir + System.IO.Path.DirectorySeparatorChar).StartsWith(CProject.Directory.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar))
				throw new CExceptionViewModel(CExceptionViewModel.Type.ProjectSubDirectoryNotInProjectDirectory);

			//We take only the last folder name for the subdirectory

			string longDirectory = dir;
			// Only the last path segment is kept, so C:\P\a\img is stored as "img" and the
			// intermediate folder "a" is dropped.
			string[] cuttedDirArrayFromLongDirectoryWithDirSeparator = longDirectory.Split(System.IO.Path.DirectorySeparatorChar);
			string shortDirectory = cuttedDirArrayFromLongDirectoryWithDirSeparator[cuttedDirArrayFromLongDirectoryWithDirSeparator.Length - 1];

			_Project.SetImagesSubDirectory(shortDirectory);
		}

		public string ProjectGetImagesSubDirectory()
		{
			return _Project.GetImagesSubDirectory();
		}

		public void ProjectSelectCurrentImage(string filename)
		{
			// List.Contains compares strings exactly, so the name must match an entry in
			// ImageFilenames character for character.
			if (!_Project.ImageFilenames.Contains(filename))
				throw new CExceptionViewModel(CExceptionViewModel.Type.ProjectCurrentImageNotExisting);

			_Project.SetCurrentImage(filename);
		}

		public List<string> ProjectGetImages()
		{
			return _Project.ImageFilenames;
		}

		public void ProjectScenarioLoad(string filename)
		{
			try
			{
				_Project.ScenarioLoad(filename);
			}
			catch (Exception e)
			{
				// The cause is kept only as text inside the new message, because no inner
				// exception is attached.
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioCannotLoad, filename + " (" + e.Message + ")");
			}
		}

		public void ProjectScenarioSave(string filename)
		{
			try
			{
				_Project.ScenarioSave(filename);
			}
			catch(Exception e)
			{
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioCannotSave, filename + " (" + e.Message + ")");
			}
		}
		
		public void ProjectScenarioInit()
		{
			_Project.ScenarioInit();
		}
		
		public void ProjectScenarioClear()
		{
			_Project.ScenarioClear();
		}
		
		public void ProjectApply()
		{
			_Project.Apply();
		}

		#endregion

		#endregion

		#region Scenario

		public void ScenarioSetDimensions()
		{
			_Project.Scenario.SetDimensions();
		}

		/// <summary>
		/// Returns one string per step, in the order of Scenario.Steps, built by each step's
		/// ToString.
		/// </summary>
		public List<string> ScenarioGetStepStrings()
		{
			List<string> res = new List<string>();

			foreach (CScenarioStep step in _Project.Scenario.Steps)
			{
				String s = step.ToString();
				res.Add(s);
			}

			return res;
		}

		/// <summary>
		/// Each operator is cloned, so a caller that changes the returned operators does not alter
		/// the recorded steps.
		/// </summary>
		public List<CStepOperator> ScenarioGetStepOperators()
		{
			List<CStepOperator> res = new List<CStepOperator>();

			foreach (CScenarioStep step in _Project.Scenario.Steps)
			{
				CStepOperator newOper = step.Operator.Clone();
				res.Add(newOper);
			}

			return res;
		}

		public void ScenarioRemoveLastStep()
		{
			_Project.Scenario.RemoveLastStep();
		}

		#endregion

		#region L1

		/// <summary>
		/// This template lives as long as the view model and is shared by every L1Delete call; only
		/// its clones enter the scenario.
		/// </summary>
		private CDelete _L1OperatorDelete = new CDelete();

		public CDelete L1OperatorDelete
		{ get { return _L1OperatorDelete; } }

		public void L1Delete()
		{
			// Steps can only be added once ScenarioSetDimensions has given the scenario its
			// dimensions.
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			// Cloning captures the template's settings at this moment, so the step keeps them even
			// if the template is edited later.
			CStepOperator _frozenOperator = L1OperatorDelete.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		private CFindCC _L1OperatorFindCC = new CFindCC();

		public CFindCC L1OperatorFindCC
		{ get { return _L1OperatorFindCC; } }

		public void L1FindCC()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L1OperatorFindCC.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		private CInsert _L1OperatorInsert = new CInsert();

		public CInsert L1OperatorInsert
		{ get { return _L1OperatorInsert; } }

		public void L1Insert()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L1OperatorInsert.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		private CSetFeatures _L1OperatorSetFeatures = new CSetFeatures();

		public CSetFeatures L1OperatorSetFeatures
		{ get { return _L1OperatorSetFeatures; } }

		public void L1SetFeatures()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L1OperatorSetFeatures.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		#endregion

		#region L2

		/// <summary>
		/// Like the other template fields, this is edited through its property and copied into a
		/// step by L2ClassifyByFeatures.
		/// </summary>
		private CClassifyByFeatures _L2OperatorClassifyByFeatures = new CClassifyByFeatures();

		public CClassifyByFeatures L2OperatorClassifyByFeatures
		{ get { return _L2OperatorClassifyByFeatures; } }

		public void L2ClassifyByFeatures()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L2OperatorClassifyByFeatures.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		private CFusion _L2OperatorFusion = new CFusion();

		public CFusion L2OperatorFusion
		{ get { return _L2OperatorFusion; } }

		public void L2Fusion()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L2OperatorFusion.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		private CIntersect _L2OperatorIntersect = new CIntersect();

		public CIntersect L2OperatorIntersect
		{ get { return _L2OperatorIntersect; } }

		public void L2Intersect()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L2OperatorIntersect.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		#endregion

		#region L3

		/// <summary>
		/// The one level-3 template; L3TextSegmentation records a clone of it as a step.
		/// </summary>
		private CTextSegmentation _L3OperatorTextSegmentation = new CTextSegmentation();

		public CTextSegmentation L3OperatorTextSegmentation
		{ get { return _L3OperatorTextSegmentation; } }

		public void L3TextSegmentation()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = L3OperatorTextSegmentation.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		#endregion

		#region misc

		private CCreateLabel _MiscOperatorCreateLabel = new CCreateLabel();

		public CCreateLabel MiscOperatorCreateLabel
		{ get { return _MiscOperatorCreateLabel; } }

		public void MiscCreateLabel()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = MiscOperatorCreateLabel.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		/// <summary>
		/// The export template; MiscExportResults appends a clone of it as a step, under the same
		/// dimensions check.
		/// </summary>
		private CExportResults _MiscOperatorExportResults = new CExportResults();

		public CExportResults MiscOperatorExportResults
		{ get { return _MiscOperatorExportResults; } }

		public void MiscExportResults()
		{
			if (_Project.Scenario.Dimensions == null)
				throw new CExceptionViewModel(CExceptionViewModel.Type.ScenarioDimensionsNotSet);

			CStepOperator _frozenOperator = MiscOperatorExportResults.Clone();
			CScenarioStep _frozenStep = new CScenarioStep(_frozenOperator);
			_Project.Scenario.AddStep(_frozenStep);
		}

		#endregion

		#region analysis

		public CDimensionType[] AnalysisGetDimensions()
		{
			CDimensionType[] sa = _Project.Scenario.Analysis.GetDimensions();
			return sa;
		}

		public List<string> AnalysisGetLabels()
		{
			List<string> sa = _Project.Scenario.Analysis.GetEOCTypeNames();
			return sa;
		}
		
		/// <summary>
		/// The type check is exact, so any other object, including a subclass of CEOC, gives the
		/// empty Rectangle (0,0,0,0). A null obj throws at GetType.
		/// </summary>
		public Rectangle AnalysisGraphGetBoundingBox(Object obj)
		{
			Rectangle r = new Rectangle();
			if (obj.GetType() == typeof(CEOC))
			{
				CEOC e = (CEOC)obj;
				r = e.BoundingBox;
			}
			return r;
		}

		/// <summary>
		/// Walks the whole analysis graph breadth-first from the root until GetNext returns null.
		/// It collects the boxes of nodes whose Eoctype equals the type found for the label.
		/// </summary>
		public List<Rectangle> AnalysisGetBoundingBoxes(string label)
		{
			List<Rectangle> r = new List<Rectangle>();
			CEOCType etype = _Project.Scenario.Analysis.GetEOCTypeByName(label);
			CEOC eoc;
			Agora.Model.Utils.CBFS bfs = new Agora.Model.Utils.CBFS();
			bfs.Start(_Project.Scenario.Analysis.Graph.GetRoot());
			while ((eoc = bfs.GetNext()) != null)
			{
				if (eoc.Eoctype == etype)
					r.Add(eoc.BoundingBox);
			}
			return r;
		}

		public void AnalysisGenerateDebugImage(string filename, List<string> labels)
		{
			// There are five colours, used in turn, so a sixth label takes the first colour again.
			KnownColor[] colors = {
			KnownColor.Red,
			KnownColor.Yellow,
			KnownColor.Green,
			KnownColor.Orange,
			KnownColor.Blue
			};
			
			String imageStr = _Project.ImageFilenames[_Project.CurrentImageNum];

			// Create a new bitmap.
			Bitmap bmp = new Bitmap(_Project.Scenario.Analysis.CurrentImage);

			// Get a graphics object from the image.
			Graphics gr = Graphics.FromImage(bmp);

			foreach (String label in labels)
			{
				// IndexOf returns the first match, so a repeated label reuses the first one's
				// colour. For labels ["a","b","a"], "a" is drawn in red both times.
				int index = labels.IndexOf(label);

				// Make a pen with which to draw.
				Pen pen = new Pen(Color.FromKnownColor(colors[index % colors.Length]));
				pen.Width = 1.0f;

				// Each label walks the whole graph again through AnalysisGetBoundingBoxes.
				List<Rectangle> rs = AnalysisGetBoundingBoxes(label);

				foreach (Rectangle r in rs)
				{
					//a pen is centered on the coordinate
					//so the bounding box is shrunk by one pixel to stay inside it
					Rectangle resizedbox = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
					gr.DrawRectangle(pen, resizedbox);
				}
				pen.Dispose();
			}

			gr.Dispose();

			// The graphics object is released before saving, so everything drawn is in the bitmap
			// when it is written.
			bmp.Save(filename);
			bmp.Dispose();
		}

		public Bitmap AnalysisGetCurrentImage()
		{
			Bitmap bmp = _Project.Scenario.Analysis.CurrentImage;
			return bmp;
		}

		#region analysis AST

		/// <summary>
		/// Searches the subtree depth-first, visiting each child's descendants before the child
		/// itself. The root is never a candidate. Only nodes whose type name equals label compete.
		/// Distance is measured from (x,y) to the top-left corner of the bounding box. bestfound
		/// must not be null and must carry a CEOC in its Tag.
		/// </summary>
		public TreeNode SearchNearestTreeNode(TreeNode root, TreeNode bestfound, string label, int x, int y)
		{
			foreach (TreeNode treeNode in root.Nodes)
			{
				bestfound = this.SearchNearestTreeNode(treeNode, bestfound, label, x, y);

				CEOC eoc = (CEOC)treeNode.Tag;

				if (eoc.Eoctype.TypeName == label)
				{
					// The best distance is recomputed from bestfound each time, because it is not
					// carried between iterations or calls.
					CEOC besteoc = (CEOC)bestfound.Tag;
					double dX = x - besteoc.BoundingBox.X;
					double dY = y - besteoc.BoundingBox.Y;
					double best = Math.Sqrt(dX * dX + dY * dY);

					dX = x - eoc.BoundingBox.X;
					dY = y - eoc.BoundingBox.Y;
					double distance = Math.Sqrt(dX * dX + dY * dY);

					// The comparison is strict, so on a tie the node found earlier wins. For
					// example, for (10,10) a best corner at (13,14) gives 5, and a candidate at
					// (10,16) gives 6 and loses.
					if (distance < best)
					{
						best = distance;
						bestfound = treeNode;
					}
				}
			}

			return bestfound;
		}

		/*
		 * Build the form of the tree
		 */

		public TreeNode AnalysisGetGraph()
		{
			// Builds the TreeNode tree recursively from the graph root, one node for each CEOC.
			TreeNode rootNode = GetTreeNode(_Project.Scenario.Analysis.Graph.GetRoot());
			return rootNode;
		}

		/// <summary>
		/// Each node's Tag holds its CEOC, which SearchNearestTreeNode reads. ImageIndex is the
		/// type name's position in the label list, or -1 if the name is absent. The label list is
		/// fetched again for every node.
		/// </summary>
		private TreeNode GetTreeNode(CEOC eoc)
		{
			TreeNode eocNode = new TreeNode();

			List<String> labels = AnalysisGetLabels();
			String spixels = eoc.Features.ToString();

			eocNode.Text = eoc.Eoctype.TypeName + eoc.BoundingBox.ToString() + spixels;
			eocNode.ImageIndex = labels.IndexOf(eoc.Eoctype.TypeName);
			eocNode.Tag = eoc;

			foreach (CEOC child in eoc.Childs)
			{
				TreeNode childNode = GetTreeNode(child);
				eocNode.Nodes.Add(childNode);
			}

			return eocNode;
		}
		#endregion 

		#endregion
	}
}
