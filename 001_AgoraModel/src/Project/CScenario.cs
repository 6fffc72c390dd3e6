using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Agora.Model.ImageAnalysis;
using System.Diagnostics;

namespace Agora.Model.Project
{
  /// <summary>
  /// Agora Scenario
  /// </summary>
  [XmlRoot("Scenario")]
  public class CScenario
  {
    #region variable

    #region variable privee
    private CImageAnalysis _Analysis;
    private bool _NotSaved;
    private CDimensionType[] _Dimensions = null;
    private List<CScenarioStep> _Steps = new List<CScenarioStep>();
    #endregion variable privee

    #region variable publique
    /// <summary>
    /// Used to know if the scenario needs to be saved or not
    /// </summary>
    [XmlIgnore]
    public bool NotSaved { get => _NotSaved; set => _NotSaved = value; }
    /// <summary>
    /// Pour obtenir l'objet Analysis utillisé par le scénario
    /// </summary>
    [XmlIgnore]
    public CImageAnalysis Analysis { get { return _Analysis; } }
    /// <summary>
    /// Pour obtenir la liste des dimensions 
    /// </summary>
    [XmlIgnore]
    public CDimensionType[] Dimensions { get { return _Dimensions; } set { _Dimensions = value; } }
    /// <summary>
    /// Liste des opérateurs
    /// </summary>
    [XmlArray("Steps")]
    [XmlArrayItem("Step", typeof(CScenarioStep))]
    public List<CScenarioStep> Steps { get { return _Steps; } }
    #endregion variable publique
    #endregion variable

    /// <summary>
    /// Constructeur
    /// </summary>
    public CScenario()
    {
      NotSaved = false;
    }

    /// <summary>
    /// Initialise l'image et les dimensions
    /// </summary>
    /// <param name="img"></param>
    public void Init(string img)
    {
      // The image file must exist before the analysis is built, since SetDimensions below needs
      // _Analysis.
      Trace.Assert(File.Exists(img));
      _Analysis = new CImageAnalysis();
      _Analysis.LoadImage(img);
      SetDimensions();
    }

    /// <summary>
    /// default dimensions
    /// </summary>
    public void SetDimensions()
    {
      CDimensionType[] d = 
      {
        CDimensionType.EUCLIDIAN_X,
          CDimensionType.EUCLIDIAN_Y,
          CDimensionType.RANGEMAP_X,
          CDimensionType.RANGEMAP_Y,
          CDimensionType.CHILDS_NUMBER
      };
      // The global list must be set here, because ComputeFeatures and CFusion read it by index.
      Utils.GLOBALDATA.DIMENSIONS = d;
      SetDimensions(Utils.GLOBALDATA.DIMENSIONS);
    }

    /// <summary>
    /// Set the dimensions for the pattern
    /// </summary>
    /// <param name="dimensions"></param>
    private void SetDimensions(CDimensionType[] dimensions)
    {
      if (dimensions != null)
      {
        this._Dimensions = (CDimensionType[])dimensions.Clone();
        this._Analysis.SetDimensions(this._Dimensions);
      }
    }

    /// <summary>
    /// Clear the steps
    /// </summary>
    public void ClearSteps()
    {
      // Steps are undone one by one from the last, so that the analysis returns to the state
      // before the first step.
      while (_Steps.Count > 0)
      { RemoveLastStep(); }

      _Steps.Clear();
      Utils.GLOBALDATA.ScenarioSteps.Clear();
    }

    /// <summary>
    /// Add a step in the pipeline
    /// </summary>
    /// <param name="step"></param>
    public void AddStep(CScenarioStep step)
    {
      // The step is applied before it is stored, so a step whose Apply throws is never kept.
      StepApply(step);
      this._Steps.Add(step);
      NotSaved = true;
    }

    /// <summary>
    /// Remove the last step of the pipeline
    /// Reset the Analysis
    /// </summary>
    public void RemoveLastStep()
    {
      if (_Steps.Count > 0)
      {
        // The global step-name list is kept in step with _Steps. It is popped first and assumed to
        // be non-empty whenever _Steps is.
        Utils.GLOBALDATA.ScenarioSteps.RemoveAt(Utils.GLOBALDATA.ScenarioSteps.Count - 1);

        CScenarioStep s = _Steps[_Steps.Count - 1];
        _Steps.RemoveAt(_Steps.Count - 1);
        StepUndo(s);
      }
      NotSaved = true;
    }

    /// <summary>
    /// Apply a step on the image
    /// </summary>
    /// <param name="step"></param>
    public void StepApply(CScenarioStep step)
    {
      Utils.GLOBALDATA.ScenarioSteps.Add(step.ToString());
      step.SetAnalysis(this._Analysis);
      try
      {
        this._Analysis = step.Apply();
      }
      catch
      {
        // A step that fails is not kept, so its name leaves the global list too.
        Utils.GLOBALDATA.ScenarioSteps.RemoveAt(Utils.GLOBALDATA.ScenarioSteps.Count - 1);
        throw;
      }
    }

    public void StepUndo(CScenarioStep step)
    {
      this._Analysis = step.Undo();
    }
    /// <summary>
    /// Apply the scenario to the image
    /// </summary>
    public void Apply()
    {
      // Rebuilding from the saved steps assumes _Analysis is the fresh, unmodified analysis, for
      // example right after Init on a loaded scenario.
      Utils.GLOBALDATA.ScenarioSteps.Clear();
      foreach (CScenarioStep step in _Steps)
        StepApply(step);
    }
    /// <summary>
    /// Save XML Formatted Scenario
    /// </summary>
    /// <param name="filename">target file</param>
    public void Save(string filename)
    {
      // Only Steps is written; the analysis, the dimensions and NotSaved are marked XmlIgnore.
      XmlSerializer xs = new XmlSerializer(typeof(CScenario));
      StreamWriter sw = new StreamWriter(filename);
      xs.Serialize(sw, this);
      sw.Close();
      NotSaved = false;
    }
    /// <summary>
    /// Load XML Formatted Scenario
    /// </summary>
    /// <param name="filename">target file</param>
    public static CScenario Load(string filename)
    {
      CScenario s;
      XmlSerializer xs = new XmlSerializer(typeof(CScenario));
      // A loaded scenario has no analysis until Init is called, and Apply then replays the steps.
      using (StreamReader sr = new StreamReader(filename))
        s = (CScenario)xs.Deserialize(sr);
      return s;
    }
  }
}
