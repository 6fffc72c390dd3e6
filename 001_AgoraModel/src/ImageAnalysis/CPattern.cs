/*
 * Describes a pattern as a graph of element types: a root of one type, with optional children,
 * each of a given type. The constructor creates an empty graph, and LoadPatternNChilds or
 * LoadPatternSingle then sets its root. CDelete builds a one-child pattern and passes it to
 * COperatorDelete.
 */
using Agora.Model.Utils;

namespace Agora.Model.ImageAnalysis
{
    public class CPattern
    {
        private CGraph _Graph = null;
        private CEOCType _PatternType;
        private bool _IsRecurse;

        // publics getters and setters
        public CEOCType PatternType
        {
            get { return _PatternType; }
            set { _PatternType = value; }
        }

        public CGraph Graph
        {
            get { return _Graph; }
        }

        public bool IsRecurse
        {
            get { return _IsRecurse; }
            set { _IsRecurse = value; }
        }

        // constructors
        public CPattern(CEOCType t)
        {
            _Graph = new CGraph();
            _PatternType = t;
        }

        // load pattern with root and children types
        public void LoadPatternNChilds(int nbChilds, CEOCType rootType, CEOCType[] childTypes, CFeatures[] childsFeatures)
        {
            CEOC root = new CEOC(rootType);
            Graph.SetRoot(root);
            // nbChilds drives the loop, so childTypes must have at least nbChilds entries. When
            // childsFeatures is non-null, it also needs that many entries, or the indexing throws.
            for (int i = 0; i < nbChilds; i++)
            {
                CEOC child = new CEOC(childTypes[i]);
                root.AddChild(child);
                // A null childsFeatures array, or a null entry in it, leaves that child with null
                // Features.
                child.Features = null;
                if (childsFeatures != null && childsFeatures[i] != null)
                {
                    child.Features = childsFeatures[i].Clone();
                }
            }
        }

        public void LoadPatternSingle(CEOCType singleType)
        {
            CEOC root = new CEOC(singleType);
            Graph.SetRoot(root);
        }
    }
}
