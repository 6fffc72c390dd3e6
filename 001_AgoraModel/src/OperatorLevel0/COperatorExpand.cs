/*
 * Operator base in which every match is accepted and becomes one Expand call on the graph node
 * paired with the pattern root.
 */
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using AForge;
using AForge.Imaging;

namespace Agora.Model.OperatorLevel0
{
    public abstract class COperatorExpand : COperator
    {
        // Constructor

        public COperatorExpand(CPattern p) : base(p)
        {
        }

        protected override bool EvaluatePairing()
        {
            // No need to evaluate
            return true;
        }

        protected override void UpdateGraph()
        {
            // PairedWith is filled by the pattern root's PairingStore, which Apply calls before
            // UpdateGraph.
            Expand(Pattern.Graph.GetRoot().PairedWith.Value);
        }

        public abstract void Expand(CEOC v);
    }
}
