/*
 * Builds new EOCs by fusing children step by step, in three phases run on one image analysis.
 * Phase one inserts a node of type EOCTypeNewEOC over children of type EOCTypeChilds, unless the
 * two types are equal. Phase two keeps inserting a new-type node over pairs of new-type nodes
 * accepted by Comparator until a pass changes nothing. Phase three runs a non-recursive CDelete on
 * the new type. The constructor copies its strings, comparator and arrays, so a clone shares none
 * of them with its source.
 */
using Agora.Model.OperatorLevel1;
using Agora.Model.ImageAnalysis;
using Agora.Model.Project;
using Agora.Model.OperatorLevel0.Pairing;
using System.Diagnostics;

namespace Agora.Model.OperatorLevel2
{
  /// <summary>
  /// Discovers new EOCs automatically (composite operator)
  /// </summary>
  public class CFusion : CStepOperator
  {
    private string eoctypeParent = null;
    public string EOCTypeParent
    {
      get { return this.eoctypeParent; }
      set { this.eoctypeParent = value; }
    }
    private string eoctypeChilds = null;
    public string EOCTypeChilds
    {
      get { return this.eoctypeChilds; }
      set { this.eoctypeChilds = value; }
    }
    private string eoctypeNewEoc = null;
    public string EOCTypeNewEOC
    {
      get { return this.eoctypeNewEoc; }
      set { this.eoctypeNewEoc = value; }
    }
    private CFeaturesComparator comparator;
    public CFeaturesComparator Comparator
    {
      get { return comparator; }
      set { comparator = value; }
    }
    private double[] neighbourood;
    public double[] Neighbouroud
    {
      get { return neighbourood; }
      set { neighbourood = value; }
    }
    private CFeatureMode[] modes;
    public CFeatureMode[] Modes
    {
      get { return modes; }
      set { modes = value; }
    }

    public CFusion() : base() { }

    public CFusion(string eoctypeparent, string eoctypechilds, string eoctypeneweoc,
        CFeaturesComparator comparator, double[] neighbouroud, CFeatureMode[] modes) : this()
    {
      EOCTypeParent = string.Copy(eoctypeparent);
      EOCTypeChilds = string.Copy(eoctypechilds);
      EOCTypeNewEOC = string.Copy(eoctypeneweoc);
      Comparator = comparator.Clone();
      Neighbouroud = null;
      if (neighbouroud != null)
      {
        Neighbouroud = (double[])neighbouroud.Clone();
      }
      Modes = CFeatureMode.CloneArray(modes);
    }

    public override CStepOperator Clone()
    {
      return new CFusion(EOCTypeParent, EOCTypeChilds, EOCTypeNewEOC, Comparator,
          Neighbouroud, Modes);
    }

    public override bool Apply(CImageAnalysis analysis)
    {
      // Frame 0 is this Apply call, so its reflected type name, CFusion here, becomes the trace
      // category.
      string method = (new StackTrace()).GetFrame(0).GetMethod().ReflectedType.Name;

      bool changes = false;

      bool moreChanges;
      int nbDims = analysis.GetDimensions().Length;

      // When the child type already equals the new type, the children can be fused directly and
      // phase one is skipped.
      if (EOCTypeChilds != EOCTypeNewEOC)
      {
        Trace.WriteLine("Phase 1 : ChildsEOC -> NewEOC...", method);
        CInsert insert1 = new CInsert(EOCTypeParent, new string[] { EOCTypeChilds }, EOCTypeNewEOC,
            new CFeatures[] { new CFeatures(new double[nbDims], new double[nbDims]) }, new CPairingEvaluator(false, false, false, new double[][] { new double[Utils.GLOBALDATA.DIMENSIONS.Length] }, CFeaturesComparator.BuildArray(1, nbDims), null), null, Modes, true);
        changes = insert1.Apply(analysis);
        // If phase one inserted nothing there is nothing to fuse, so the step stops and reports no
        // change.
        if (!changes) return changes;
      }

      Trace.WriteLine("Phase 2 : Fusion...", method);

      // Of this 2 by nbDims comparator matrix, only entry [0][1] is set to Comparator; the rest
      // keep what BuildMatrix put there.
      CFeaturesComparator[][] comparator = CFeaturesComparator.BuildMatrix(2, nbDims);
      comparator[0][1] = Comparator;

      CInsert insert2 = new CInsert(EOCTypeParent, new string[] { EOCTypeNewEOC, EOCTypeNewEOC }, EOCTypeNewEOC, 
          new CFeatures[] { new CFeatures(new double[nbDims], new double[nbDims]), new CFeatures(new double[nbDims], new double[nbDims]) }, 
          new CPairingEvaluator(false, false, false, new double[][] { new double[Utils.GLOBALDATA.DIMENSIONS.Length] }, null, comparator), 
          Neighbouroud, Modes, true);
     
      changes = false;
      // Each pass can fuse nodes created by the pass before it. The loop ends on the first pass
      // that returns false, and changes records whether any pass succeeded.
      do
      {
        moreChanges = insert2.Apply(analysis);
        changes |= moreChanges;
      } while (moreChanges);

      // If no fusion happened, the delete phase is skipped and false is returned, even when phase
      // one inserted nodes.
      if (!changes) return changes;

      Trace.WriteLine("Phase 3 : Simplification...", method);
      CDelete delete = new CDelete(EOCTypeNewEOC, EOCTypeNewEOC, false);
      // The step's result is whatever the delete phase returns.
      changes = delete.Apply(analysis);

      Trace.WriteLine("OK.", method);
      return changes;
    }

    public override string ToString()
    {
      // Every value is followed by a comma, so a neighbourhood of 1 and 2 is written as "{1,2,}".
      string strNeighbourhood = "{";
      if (neighbourood != null)
      {
        foreach (double val in neighbourood)
          strNeighbourhood = strNeighbourhood + val.ToString() + ",";
      }
      strNeighbourhood = strNeighbourhood + "}";
      string strModes = "{";
      if (modes != null)
      {
        foreach (CFeatureMode mode in modes)
          strModes = strModes + mode.ToString() + ",";
      }
      strModes = strModes + "}";
      return "Fusion:Parent=" + EOCTypeParent + ",Childs=" + EOCTypeChilds + ",New="
          + EOCTypeNewEOC + ",Comparator=" + Comparator.ToString()
          + ",Modes=" + strModes + "Neighbouroud=" + strNeighbourhood + ",";
    }
  }
}
