using Agora.Model.ImageAnalysis;
using System.Xml.Serialization;

namespace Agora.Model.Project
{
  /// <summary>
  /// All informations on each step in the scenario
  /// </summary>
  public class CScenarioStep
  {
    #region variable

    #region variable privee
    private CStepOperator _Operator = null;
    private CImageAnalysis _BeforeApply = null;
    private CImageAnalysis _AfterApply = null;
    #endregion variable privee

    #region variable publique
    /// <summary>
    /// The operator to apply at this step
    /// </summary>
    public CStepOperator Operator { get { return _Operator; } set { _Operator = value; } }
    /// <summary>
    /// Analysis of the image before apply the step
    /// </summary>
    [XmlIgnore]
    public CImageAnalysis BeforeApply
    {
      get { return _BeforeApply; }
      set { _BeforeApply = value; }
    }
    /// <summary>
    /// Analysis of the image after apply the step
    /// </summary>
    [XmlIgnore]
    public CImageAnalysis AfterApply
    {
      get { return _AfterApply; }
      set { _AfterApply = value; }
    }
    #endregion variable publique
    #endregion variable

    public CScenarioStep() : base() { }

    public CScenarioStep(CStepOperator op) : this() { _Operator = op; }

    /// <summary>
    /// The state before the step is kept by reference so that Undo can return it unchanged.
    /// </summary>
    public void SetAnalysis(CImageAnalysis a) { this._BeforeApply = a; }

    public CImageAnalysis Apply()
    {
      // The operator works on a clone, so BeforeApply stays intact for undo.
      this.AfterApply = this.BeforeApply.Clone();

      this.Operator.Apply(this.AfterApply);


      return this.AfterApply;
    }
    public CImageAnalysis Undo() { return this.BeforeApply; }
    public override string ToString() { return this._Operator.ToString(); }
  }
}
