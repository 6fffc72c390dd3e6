/*
 * Holds a graph through its root node. The root is wrapped in a linked-list node that belongs to
 * no list, so the root has a Node handle like other nodes.
 */
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel0;
using Agora.Model.Project;

namespace Agora.Model.Utils
{
    public class CGraph
    {
        // Data

        public LinkedListNode<CEOC> Root
        {
            get { return _Root; }
            set { _Root = value; }
        }
        private LinkedListNode<CEOC> _Root = null;

        // Constructor

        public CGraph()
        {
        }

        /// <summary>
        /// Copies the root through CEOC.Clone and gives the copy its own wrapper, so SetRoot must
        /// have been called first.
        /// </summary>
        public CGraph Clone()
        {
            CGraph clone = new CGraph();
            CEOC root = GetRoot();
            CEOC root_clone = root.Clone();
            clone.SetRoot(root_clone);
            return clone;
        }

        // Actions

        public void SetRoot(CEOC root)
        {
            // The back-reference lets code that pairs by list node, such as COperator.Apply, use
            // the root as well. Setting the Root property directly skips this step.
            _Root = new LinkedListNode<CEOC>(root);
            root.Node = _Root;
        }

        public CEOC GetRoot()
        {
            return _Root.Value;
        }
    }
}
