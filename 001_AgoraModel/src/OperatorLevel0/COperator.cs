/*
 * Base for operators that search a graph for places that match a pattern graph and then act on
 * each match. Apply walks the graph depth first, children before their parent, and at each node
 * tries to pair the pattern root with that node. Depending on how many children the pattern root
 * has, it checks the root alone, tries each child of the node in turn, or tries every arrangement
 * of pattern children over node children that CArrangement builds. Each pairing that
 * EvaluatePairing accepts is stored, handed to UpdateGraph and removed again. The candidate
 * pairing is undone before the walk moves on.
 */
using System.Diagnostics;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.Utils;

namespace Agora.Model.OperatorLevel0
{
    public abstract class COperator
    {
        #region DATA
        
        public CPattern Pattern
        {
            get { return _Pattern; }
            set { _Pattern = value; }
        }

        public CFeatureMode[] FeatureModes
        {
            get { return _FeatureModes; }
            set { _FeatureModes = value; }
        }

        public CPairingEvaluator PairingEvaluator
        {
            get { return _PairingEvaluator; }
            set { _PairingEvaluator = value; }
        }

        /// <summary>
        /// When true, patterns with two or more children take their later children only from the
        /// neighbours of the first child's match.
        /// </summary>
        public bool EnableNeighbourhood
        {
            get { return _EnableNeighbourhood; }
            set { _EnableNeighbourhood = value; }
        }

        public double[] Neighbourhood
        {
            get { return _Neighbourhood; }
            set { _Neighbourhood = value; }
        }

        public CNeighbourMap NeighbourMap
        {
            get { return _NeighbourMap; }
            set { _NeighbourMap = value; }
        }

        /// <summary>
        /// Counts accepted matches across every Apply call of this operator; a trace line is
        /// written at each multiple of 100.
        /// </summary>
        protected int _OperationsCount = 0;

        /// <summary>
        /// Depth of the current Apply recursion; 1 means the outermost call.
        /// </summary>
        protected int _RecurseLevel = 0;

        // Parameters

        private CPattern _Pattern = null;
        private CFeatureMode[] _FeatureModes = null;
        private CPairingEvaluator _PairingEvaluator = null;
        private bool _EnableNeighbourhood = false;
        private double[] _Neighbourhood = null;
        private CNeighbourMap _NeighbourMap = null;
        #endregion

        // Constructor

        public COperator(CPattern p)
        {
            _Pattern = p;
        }

        // Actions

        protected abstract bool EvaluatePairing();
        protected abstract void UpdateGraph();

        /// <summary>
        /// Returns true if a match was accepted at this node or anywhere below it.
        /// </summary>
        public virtual bool Apply(CEOC root)
        {
            _RecurseLevel++;

            bool result = false;

            for (var child = root.Childs.First; child != null; child = child.Next)
            {
                result |= Apply(child.Value);
            }

            CEOC p = _Pattern.Graph.GetRoot();
            CEOC r = root;

            // IsMatching decides whether the node can stand for the pattern root. r.Node is the
            // list node that holds r, and for a graph root it is set by CGraph.SetRoot.
            if (p.IsMatching(r))
            {
                p.PairWithCandidate(r.Node);

                if (p.Childs.Count == 0)
                {
                    if (EvaluatePairing())
                    {
                        // The pairing is stored before UpdateGraph, which reads it through
                        // PairedWith, and removed after it.
                        p.PairingStore();

                        UpdateGraph();

                        p.PairingRemove();
                        result = true;

                        _OperationsCount++;

                        if (_OperationsCount % 100 == 0)
                            Trace.WriteLine(_OperationsCount.ToString());
                    }
                }
                else if (p.Childs.Count == 1)
                {
                    // With a single pattern child, each child of the node that matches it is tried
                    // as a separate match.
                    for (var x = p.Childs.First; x != null; x = x.Next)
                    {
                        var y = r.Childs.First;
                        while (y != null)
                        {
                            if(x.Value.IsMatching(y.Value))
                            {
                                x.Value.PairWithCandidate(y);

                                bool Found = EvaluatePairing();
                                // The next sibling is taken before the graph is updated, so the
                                // scan carries on from the child that followed y at the moment y
                                // matched.
                                y = y.Next;
                                if (Found)
                                {
                                    p.PairingStore();
                                    x.Value.PairingStore();

                                    UpdateGraph();

                                    x.Value.PairingRemove();
                                    p.PairingRemove();
                                    result = true;

                                    _OperationsCount++;

                                    if (_OperationsCount % 100 == 0)
                                        Trace.WriteLine(_OperationsCount.ToString());
                                }
                                // The candidate is undone whether or not it was accepted, so the
                                // next sibling starts from a clean pairing.
                                x.Value.UnpairCandidate();
                            }
                            else
                            {
                                y = y.Next;
                            }
                        }
                    }
                }
                else
                {
                    // Neighbourhood
                    if (_EnableNeighbourhood)
                    {
                        // The map is rebuilt for each node from that node's dimension count and
                        // the Neighbourhood values, and it replaces the NeighbourMap property.
                        _NeighbourMap = new CNeighbourMap(r.GetDimensions().Length);
                        _NeighbourMap.Builds(r, _Neighbourhood);
                    }
                    else
                    {
                        _NeighbourMap = null;
                    }

                    // Evaluate arrangements
                    CArrangement arrangement = new CArrangement(p, r, _NeighbourMap);

                    bool next = arrangement.GetFirst();
                    while (next)
                    {
                        bool Found = EvaluatePairing();
                        if (Found)
                        {
                            arrangement.PairingStore();
                            // After an accepted arrangement, GetFirst moves the first pattern
                            // child on to its next candidate and restarts the other children,
                            // rather than trying further choices for the later children of that
                            // arrangement.
                            next = arrangement.GetFirst();

                            UpdateGraph();

                            arrangement.PairingRemove();
                            result = true;

                            _OperationsCount++;

                            if (_OperationsCount % 100 == 0)
                                Trace.WriteLine(_OperationsCount.ToString());
                        }
                        else
                        {
                            next = arrangement.GetNext();
                        }
                    }
                }

                // The candidate is undone here so the pattern root is free when the walk returns
                // to the parent.
                p.UnpairCandidate();
            }

            // Only the outermost call reports the total.
            if ((_OperationsCount > 0) && (_RecurseLevel == 1))
                System.Diagnostics.Trace.WriteLine("Results = " + _OperationsCount.ToString());
            _RecurseLevel--;

            return result;
        }
    }
}
