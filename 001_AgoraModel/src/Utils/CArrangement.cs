/*
 * Enumerates the ways to give each child of a pattern node its own matching child of a graph node,
 * in the manner of an odometer with backtracking. GetFirst and GetNext set each pattern child's
 * candidate through PairWithCandidate, skipping any graph child that is already a candidate or
 * already paired. With a neighbour map, the first pattern child picks from all graph children and
 * the other children pick from the neighbours of that choice. PairingStore and PairingRemove then
 * fix and release one arrangement that was found.
 */
using System.Collections.Generic;
using Agora.Model.ImageAnalysis;

namespace Agora.Model.Utils
{
    public class CArrangement
    {
        // Data

        private CEOC _SrcNode;
        private CEOC _DstNode;

        private LinkedList<CEOC> _Candidates;
        private CNeighbourMap _Map;

        public CEOC SrcNode
        {
            get { return _SrcNode; }
        }

        public CEOC DstNode
        {
            get { return _DstNode; }
        }

        // Constructor

        public CArrangement(CEOC srcNode, CEOC dstNode, CNeighbourMap map)
        {
            _SrcNode = srcNode;
            _DstNode = dstNode;
            _Candidates = null;
            _Map = map;

            // The pattern children are reset so that GetFirst starts every child at the first
            // candidate.
            for(LinkedListNode<CEOC> x = _SrcNode.Childs.First; x != null; x = x.Next)
            {
                x.Value.UnpairCandidate();
                x.Value.PairingRemove();
            }
        }

        // Actions
        
        public void PairingStore()
        {
            // Stores the parent's pairing, then each child's pairing against the list node of its
            // current candidate. Every child must hold a candidate, as it does after GetFirst or
            // GetNext returns true.
            _SrcNode.PairingStore();
            for(LinkedListNode<CEOC> x = _SrcNode.Childs.First; x != null; x = x.Next)
            {
                LinkedListNode<CEOC> y = x.Value.PairedWithCandidate.Value.Node;
                x.Value.PairingStore(y);
            }
        }

        public void PairingRemove()
        {
            // Releases in the opposite order to PairingStore: the children first, then the parent.
            for (LinkedListNode<CEOC> x = _SrcNode.Childs.First; x != null; x = x.Next)
            {
                x.Value.PairingRemove();
            }
            _SrcNode.PairingRemove();
        }

        /// <summary>
        /// When every child is free, this yields the first arrangement. For example, pattern
        /// children s1 and s2 against graph children d1, d2 and d3, all matching and with no map,
        /// give s1=d1 and s2=d2. If the children still hold candidates, the first child moves on to
        /// its next candidate and the rest start over.
        /// </summary>
        public bool GetFirst()
        {
            _Candidates = _DstNode.Childs;

            LinkedListNode<CEOC> x = _SrcNode.Childs.First;
            while (x != null)
            {
                LinkedListNode<CEOC> y;

                if (x.Value.PairedWithCandidate == null)
                {
                    y = _Candidates.First;
                }
                else
                {
                    y = x.Value.PairedWithCandidate;
                    x.Value.UnpairCandidate();
                    y = y.Next;
                }

                while (y != null)
                {
                    if ((y.Value.PairedWithCandidate == null) 
                        && (y.Value.PairedWith == null)
                        && (x.Value.IsMatching(y.Value)))
                    {
                        x.Value.PairWithCandidate(y);

                        // With a map, the first child's choice narrows the candidate list for the
                        // remaining children to that choice's neighbours.
                        if ((_Map != null) && (x == _SrcNode.Childs.First))
                        {
                            _Candidates = _Map.GetNeighbors(y.Value);
                        }

                        break;
                    }

                    y = y.Next;
                }

                // If a candidate was found, the code moves to the next child and clears it so that
                // child searches from the start of the list. If none was found, it steps back to
                // the previous child and advances it. Stepping back past the first child means no
                // arrangement is left.
                if (x.Value.PairedWithCandidate != null)
                {
                    x = x.Next;
                    if (x != null)
                    {
                        x.Value.UnpairCandidate();
                    }
                }
                else
                {
                    x = x.Previous;
                    if (x == null)
                    {
                        return false;
                    }
                }
            }

            // PAIR FOUND
            return true;
        }

        /// <summary>
        /// Advances the last child first. It needs an earlier GetFirst that returned true, since
        /// GetFirst sets the candidate list. Continuing the example, it yields s1=d1, s2=d3, then
        /// s1=d2, s2=d1, and so on through the ordered picks.
        /// </summary>
        public bool GetNext()
        {
            LinkedListNode<CEOC> x = _SrcNode.Childs.Last;
            while (x != null)
            {
                LinkedListNode<CEOC> y;

                if (x.Value.PairedWithCandidate == null)
                {
                    y = _Candidates.First;
                }
                else
                {
                    y = x.Value.PairedWithCandidate;
                    x.Value.UnpairCandidate();
                    y = y.Next;
                }

                while (y != null)
                {
                    if ((y.Value.PairedWithCandidate == null)
                        && (y.Value.PairedWith == null)
                        && (x.Value.IsMatching(y.Value)))
                    {
                        x.Value.PairWithCandidate(y);

                        if ((_Map != null) && (x == _SrcNode.Childs.First))
                        {
                            _Candidates = _Map.GetNeighbors(y.Value);
                        }

                        break;
                    }

                    y = y.Next;
                }

                if (x.Value.PairedWithCandidate != null)
                {
                    x = x.Next;
                    if (x != null)
                    {
                        x.Value.UnpairCandidate();
                    }
                }
                else
                {
                    x = x.Previous;
                    if (x == null)
                    {
                        return false;
                    }
                }
            }

            // PAIR FOUND
            return true;
        }
    }
}
