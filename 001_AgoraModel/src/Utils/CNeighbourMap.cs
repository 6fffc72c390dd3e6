/*
 * Indexes nodes by the midpoint of their a and b feature vectors so that nearby nodes can be found
 * quickly. Each entry covers one dimension and buckets nodes into fixed-width intervals of that
 * coordinate. Builds creates the entries and adds a node's children, AddNode and RemoveNode keep
 * the buckets current, and GetNeighbors keeps only nodes that sit in the same or an adjacent
 * bucket in every dimension. Candidates must also share the queried node's Parent and have no
 * pairing yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agora.Model.ImageAnalysis;


namespace Agora.Model.Utils
{
   public class CNeighbourMapEntry
    {
        Dictionary<CEOC, int> _IntervalNumber;
        List<HashSet<CEOC>> _Intervals;
        double _IntervalSize;

        public CNeighbourMapEntry(double intSize)
        {
            _IntervalSize = intSize;
            _Intervals = new List<HashSet<CEOC>>();
            _IntervalNumber = new Dictionary<CEOC, int>();
        }

        public void Remove(CEOC eoc)
        {
            if (_IntervalNumber.ContainsKey(eoc))
            {
                _Intervals[_IntervalNumber[eoc]].Remove(eoc);
            }
        }

        public void Add(double val, CEOC eoc)
        {
            if (_Intervals.Count == 0)
            {
                _Intervals.Add(new HashSet<CEOC>());
            }
            if(val < 0)
            {
                val = 0;
            }
            // The bucket index is the truncated quotient, so width 10 and value 25 give bucket 2;
            // negatives were clamped to bucket 0 above, and the loop grows the list so that index
            // 2 exists, adding two sets when only bucket 0 is present.
            int intervalNumber =  Convert.ToInt32(Math.Truncate(val / _IntervalSize));
            for (int i = _Intervals.Count - 1; i < intervalNumber; i++)
                _Intervals.Add(new HashSet<CEOC>());
            _Intervals[intervalNumber].Add(eoc);
            // Dictionary.Add throws if the node is already recorded, so each node may be added
            // only once per entry.
            _IntervalNumber.Add(eoc, intervalNumber);
        }

        public void GetNeighbors(CEOC eoc, HashSet<CEOC> neighbors)
        {
            bool eocFound = false;
            int eocIntervalNb = 0;
            if((eocFound = _IntervalNumber.ContainsKey(eoc)))
            {
                eocIntervalNb = _IntervalNumber[eoc];
            }


            if(eocFound)
            {
               // The scan covers the node's own bucket and one bucket on each side, clamped to the
               // list bounds, so a node in bucket 0 looks at buckets 0 and 1 only.
               int minIndex = eocIntervalNb - 1;
               if (minIndex < 0)
                    minIndex = 0;
               int maxIndex = eocIntervalNb + 1;
               if (maxIndex >= _Intervals.Count)
                    maxIndex = _Intervals.Count - 1;

               for (int j = minIndex; j <= maxIndex; j++)
               {
                   foreach (CEOC t in _Intervals[j])
                   {
                       // Skips nodes already collected, the node itself, nodes with another Parent
                       // and nodes that already have a pairing.
                       if (!(neighbors.Contains(t) || (t == eoc) || (t.Parent != eoc.Parent)||(t.PairedWith != null )))
                       {
                           neighbors.Add(t);
                       }
                   }
               }

            }
        }

    }

    public class CNeighbourMap
    {
        List<CNeighbourMapEntry> _Map = null;
       
        public List<CNeighbourMapEntry> Map
        {
            get { return _Map; }
        }

        int _EntryNumber;
        public int EntryNumber
        {
            get { return _EntryNumber; }
        }

        public CNeighbourMap(int entryNb)
        {
            _EntryNumber = entryNb;
            _Map = new List<CNeighbourMapEntry>(_EntryNumber); 
        }

        public LinkedList<CEOC> GetNeighbors(CEOC eoc)
        {
            LinkedList<CEOC> result = new LinkedList<CEOC>();
            HashSet<CEOC> intersect = new HashSet<CEOC>();
            HashSet<CEOC> outersect = new HashSet<CEOC>();

            // Intersection of all eoc
            CNeighbourMapEntry mapEntry = _Map[0];
            // The first entry seeds the set and each later dimension narrows it, so a node that is
            // close in one coordinate but far in another is dropped.
            mapEntry.GetNeighbors(eoc, intersect);
            for (int i = 1; i < _Map.Count; i++)
            {
                mapEntry = _Map[i];
                outersect.Clear();
                mapEntry.GetNeighbors(eoc, outersect);
                intersect.IntersectWith(outersect);
            }

            foreach (CEOC n in intersect)
                    result.AddLast(n);
      
           
            return result;
        }

        /// <summary>
        /// Call once per node. The neighbourhood array gives one bucket width per dimension, and
        /// its length must cover the feature dimension count; the entries are made by the first
        /// call, and later calls add their node's children to them.
        /// </summary>
        public void Builds(CEOC node, double[] neighbourhood)
       {
           // Only missing entries are created, so later calls keep the bucket widths set by the
           // first call.
           for (int j = _Map.Count; j < neighbourhood.Length; j++)
           {
               CNeighbourMapEntry mapEntry = new CNeighbourMapEntry(neighbourhood[j]);
               _Map.Add(mapEntry);
           }

            LinkedListNode<CEOC> childNode = node.Childs.First;
            while (childNode != null)
            {
                AddNode(childNode.Value);
                childNode = childNode.Next;
            }
        }

        public void AddNode(CEOC node)
        {
            // The centroid is the midpoint of a and b, so a=[2,4] and b=[6,8] give [4,6];
            // coordinate i goes to entry i, so the map needs at least as many entries as the
            // feature dimension.
            MathNet.Numerics.LinearAlgebra.Vector centroid = new MathNet.Numerics.LinearAlgebra.Vector((double[])node.Features.a.Clone());
            centroid.AddInplace(new MathNet.Numerics.LinearAlgebra.Vector(node.Features.b));
            centroid.ScaleInplace(0.5);

            // Add to the appropriate neighbour map entry 
            for (int i = 0; i < centroid.Length ; i++)
            {
                _Map[i].Add(centroid[i], node);
            }
        
        }


        public void RemoveNode(CEOC node)
        {
            for (int i = 0; i < _Map.Count; i++)
            {
                CNeighbourMapEntry me = _Map[i];
                me.Remove(node);
            }
        }
    }

}
