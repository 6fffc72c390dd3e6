/*
 * A scenario step that deletes child elements of one type found under parents of another type in
 * an analysis graph. It stores the two type names and the DeleteAll flag. When applied, it looks
 * the names up as types, builds a one-parent, one-child pattern from them, and hands that pattern
 * to COperatorDelete, starting at the graph root. Clone and ToString reproduce the same three
 * settings.
 */
using Agora.Model.ImageAnalysis;
using System.Diagnostics;
using Agora.Model.Project;
using Agora.Model.Utils;
using Agora.Model.OperatorLevel0;

namespace Agora.Model.OperatorLevel1
{
    /// <summary>
    /// CDelete.
    /// </summary>
    public class CDelete : CStepOperator
    {
        private string _EOCTypeParent;
        private string _EOCTypeChild;
        private bool _DeleteAll;

        // public getters and setters
        public string EOCTypeParent { get { return _EOCTypeParent; } set { _EOCTypeParent = value; } }
        public string EOCTypeChild { get { return _EOCTypeChild; } set { _EOCTypeChild = value; } }
        public bool DeleteAll { get { return _DeleteAll; } set { _DeleteAll = value; } }

        // constructors
        public CDelete()
            : base()
        {
        }

        public CDelete(string eocTypeParent, string eocTypeChild, bool deleteAll)
            : base()
        {
            // string.Copy throws on null, so this constructor needs both type names. Clone goes
            // through this constructor, so cloning a step whose names are still null also throws.
            EOCTypeParent = string.Copy(eocTypeParent);
            EOCTypeChild = string.Copy(eocTypeChild);
            DeleteAll = deleteAll;
        }

        // polymorphedb functions
        public override CStepOperator Clone()
        {
            return new CDelete(EOCTypeParent, EOCTypeChild, DeleteAll);
        }

        public override bool Apply(CImageAnalysis analysis)
        {
            // trace
            string className = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            Trace.WriteLine("Delete child " + EOCTypeChild + "...", className);

            // apply delete operator
            bool ret;
            // The pattern's own type is null here. The root and its single child carry the parent
            // and child types looked up by name.
            CPattern pattern = new CPattern(null);
            pattern.LoadPatternNChilds(1, analysis.GetEOCTypeByName(EOCTypeParent), new CEOCType[] { analysis.GetEOCTypeByName(EOCTypeChild) }, null);
            COperator op = new COperatorDelete(pattern, DeleteAll);
            op.PairingEvaluator = null;
            op.FeatureModes = null;
            // The operator's boolean result is returned as this step's result.
            ret = op.Apply(analysis.Graph.GetRoot());

            // trace
            Trace.WriteLine("OK.", className);

            return ret;
        }

        public override string ToString()
        {
            return "Delete:Parent=" + EOCTypeParent + ",Child=" + EOCTypeChild + ",DeleteAll=" + DeleteAll.ToString();
        }
    }
}
