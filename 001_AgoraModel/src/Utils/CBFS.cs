/*
 * Walks a node and its descendants breadth first, returning one node per GetNext call. A node's
 * children are queued only when that node is returned, so the order is the start node, then its
 * children in list order, then their children.
 */
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;

namespace Agora.Model.Utils
{
    public class CBFS
    {
        // Data

        private Queue<CEOC> _BfsVertices = null;

        // Constructor

        public CBFS()
        {
            _BfsVertices = new Queue<CEOC>();
        }

        // Actions

        public void Start(CEOC v)
        {
            // Clears any walk in progress before the new one starts.
            _BfsVertices.Clear();
            _BfsVertices.Enqueue(v);
        }

        private void EnqueueAllChilds(CEOC v)
        {
            for (LinkedListNode<CEOC> c = v.Childs.First; c != null; c = c.Next)
            {
                _BfsVertices.Enqueue(c.Value);
            }
        }

        /// <summary>
        /// Returns null once the queue is empty. There is no visited set, so a node reached through
        /// two parents is returned twice, and children added to a node after it was returned are
        /// not visited.
        /// </summary>
        public CEOC GetNext()
        {
            if (_BfsVertices.Count <= 0)
                return null;

            // Get
            CEOC v = _BfsVertices.Dequeue();

            // Enqueue childs
            EnqueueAllChilds(v);

            // Return
            return v;
        }
    }
}
