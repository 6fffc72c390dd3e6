/*
 * Operator that accepts every pairing and then, on the node paired with the pattern root's first
 * child, installs a copy of its feature modes and recomputes that node's features.
 */
using Agora.Model.ImageAnalysis;
using System.Collections.Generic;

namespace Agora.Model.OperatorLevel0
{
	public class COperatorSetFeatures : COperator
	{
		public COperatorSetFeatures(CPattern p) : base(p)
		{
		}
		
		protected override bool EvaluatePairing()
		{
			return true;
		}
		
		protected override void UpdateGraph()
		{
			LinkedListNode<CEOC> iNodeRoot = Pattern.Graph.Root;
			LinkedListNode<CEOC> iNodeChildFirst = iNodeRoot.Value.Childs.First;
			CEOC paired = iNodeChildFirst.Value.PairedWith.Value;
			paired.FeatureModes = CFeatureMode.CloneArray(this.FeatureModes);
			paired.ComputeFeatures();
		}
	}
}
