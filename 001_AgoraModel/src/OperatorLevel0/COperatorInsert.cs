/*
 * An insertion operator that, once the pattern's pairing is found, gathers the paired counterparts
 * of the pattern root's children under one new node, which it places beneath the root's pair.
 */
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;
using Agora.Model.Utils;

namespace Agora.Model.OperatorLevel0
{
    public class COperatorInsert : COperator
    {
        public COperatorInsert(CPattern p)
            : base(p)
        { }

        protected override bool EvaluatePairing()
        {
            bool found = PairingEvaluator.EvaluatePairing(Pattern);
            return found;
        }

        protected override void UpdateGraph()
        {

            CEOC root = Pattern.Graph.GetRoot();
            CEOC rootPair = root.PairedWith.Value;

            CEOC leftEOC = new CEOC(Pattern.PatternType);
            // Each child's pair Node is detached from the root's pair and reattached to the new
            // node.
            for (LinkedListNode<CEOC> child = root.Childs.First; child != null; child = child.Next)
            {
                LinkedListNode<CEOC> childPair = child.Value.PairedWith;

                rootPair.RemoveChild(childPair.Value.Node);
                leftEOC.AddChild(childPair.Value.Node);
                
            }
            rootPair.AddChild(leftEOC);
            leftEOC.ComputeBoundingBox();
            // The modes are cloned, so the new node does not share mode objects with the operator.
            leftEOC.FeatureModes = CFeatureMode.CloneArray(FeatureModes);
            leftEOC.ComputeFeatures();
        
        }
    }
}
