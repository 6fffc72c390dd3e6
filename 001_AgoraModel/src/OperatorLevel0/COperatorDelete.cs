/*
 * Removes the result node paired with a pattern's first child, then recomputes its parent's
 * features. In non-recursive mode the removed node's children are first moved up to its parent; in
 * recursive mode its whole subtree goes with it. Every pairing is accepted.
 */
using System;
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;

namespace Agora.Model.OperatorLevel0
{
  /// <summary>
  /// Delete operator
  /// </summary>
  public class COperatorDelete : COperator
  {
    protected bool _Recurse = false;

    /// <param name="pattern"></param>
    /// <param name="recursionOn"></param>
    public COperatorDelete(CPattern pattern, bool recursionOn) : base(pattern) { _Recurse = recursionOn; }

    protected override bool EvaluatePairing()
    {
      return true;
    }

    protected override void UpdateGraph()
    {
      LinkedListNode<CEOC> parent = Pattern.Graph.Root;
      LinkedListNode<CEOC> child = parent.Value.Childs.First;

      if (child != null)
      {
        LinkedListNode<CEOC> node_p_EOC_rslt = parent.Value.PairedWith;
        LinkedListNode<CEOC> node_EOC_rslt = child.Value.PairedWith;

        if( _Recurse == false)
        {
          // shortcut s when removing an EOC : connect all of the children of 
          // the deleted node to its parent
        
          LinkedListNode<CEOC> child2 = node_EOC_rslt.Value.Childs.First;
          // First is read again after each move because removing a node clears its list links.
          // RemoveChild also clears each moved child's Dimensions, so GetDimensions then looks
          // them up through the new parent.
          while (child2 != null)
          {
            node_EOC_rslt.Value.RemoveChild(child2);
            node_p_EOC_rslt.Value.AddChild(child2);
            child2 = node_EOC_rslt.Value.Childs.First;
          }
        }
        node_p_EOC_rslt.Value.RemoveChild(node_EOC_rslt);
        node_p_EOC_rslt.Value.ComputeFeatures();
      }
      else
      {
        throw new Exception("COperatorDelete : cannot UpdateGraph using zero-child pattern");
      }
    }

  }
}
