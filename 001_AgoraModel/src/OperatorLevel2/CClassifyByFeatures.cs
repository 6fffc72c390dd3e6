/*
 * Groups objects of a child type under objects of a parent type into a new object type, by
 * delegating to an insert operator and then optionally deleting the children. The stored settings
 * feed one CInsert, whose pairing evaluator gets two flags derived from the classification type.
 * Apply runs that insert, then runs a CDelete if Replace is set. Clone goes through the full
 * constructor, so each copy gets its own strings, features, coefficient arrays and comparator.
 */
using System;
using System.Reflection;
using Agora.Model.ImageAnalysis;
using Agora.Model.Project;
using Agora.Model.OperatorLevel0;
using Agora.Model.OperatorLevel0.Pairing;
using Agora.Model.OperatorLevel1;
using System.Diagnostics;

namespace Agora.Model.OperatorLevel2
{
    public class CClassifyByFeatures : CStepOperator
    {
        private String m_EOCTypeParent;
        private String m_EOCTypeChild ;
        private String m_EOCTypeNewEOC ;
        private CFeatures m_cChildFeatures ;
        /// <summary>
        /// Jagged array passed unchanged to the pairing evaluator; ToString prints it row by row.
        /// </summary>
        private double[][] m_Coefficients ;
        private CFeaturesComparator m_Comparator ; //the metric to use to compare objects
        private ClassificationType m_Type ;    // wether classify by position, or form
        private bool m_bReplace ;            // after classification, the child are deleted eventually


        #region Properties

        public string EOCTypeParent
        {
            get { return m_EOCTypeParent; }
            set { m_EOCTypeParent = value; }
        }
        public string EOCTypeChild
        {
            get { return m_EOCTypeChild; }
            set { m_EOCTypeChild = value; }
        }
        public string EOCTypeNewEOC
        {
            get { return m_EOCTypeNewEOC; }
            set { m_EOCTypeNewEOC = value; }
        }
        public CFeatures ChildFeatures
        {
            get { return m_cChildFeatures; }
            set { m_cChildFeatures = value; }
        }
        public double[][] Coefficients
        {
            get { return m_Coefficients; }
            set { m_Coefficients = value; }
        }
        public CFeaturesComparator Comparator
        {
            get { return m_Comparator; }
            set { m_Comparator = value; }
        }
        public ClassificationType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public bool Replace
        {
            get { return m_bReplace; }
            set { m_bReplace = value; }
        }


        #endregion
        #region Contructor / Destructor

        /// <summary>
        /// Leaves every reference setting null, so these must be assigned before Apply, Clone or
        /// ToString dereference them.
        /// </summary>
        public CClassifyByFeatures()
        {
            EOCTypeChild = null;
            EOCTypeNewEOC = null;
            EOCTypeParent = null;
            ChildFeatures = null;
            Coefficients = null;
            Comparator = null;
            Type = ClassificationType.ClassifyByPosition;
            Replace = false;
        }
        /// <summary>
        /// Every reference argument must be non-null: String.Copy throws on null, and Clone is
        /// called on the features and comparator.
        /// </summary>
        public CClassifyByFeatures(String eocTypeParent, String eocTypeChild, String eocTypeNewEOC,
                    CFeatures childFeatures, double[][] coefficients,
                    CFeaturesComparator comparator, ClassificationType type, bool replace)
        {
            EOCTypeParent = String.Copy(eocTypeParent);
            EOCTypeChild = String.Copy(eocTypeChild);
            EOCTypeNewEOC = String.Copy(eocTypeNewEOC);
            ChildFeatures = childFeatures.Clone();
            Coefficients = CPairingEvaluator.CloneArrayArray(coefficients);
            Comparator = comparator.Clone();
            Type = type;
            Replace = replace;
        }
        #endregion


        public override CStepOperator Clone()
        {
            return new CClassifyByFeatures(EOCTypeParent, EOCTypeChild, EOCTypeNewEOC,
                    ChildFeatures, Coefficients, Comparator, Type, Replace);
        }

        public override bool Apply(Agora.Model.ImageAnalysis.CImageAnalysis analysis)
        {
            // Frame 0 is this Apply method, so the trace category is this class's name.
            string strNameSpace = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;

            Trace.WriteLine("Classify...", strNameSpace);

            bool bSuccess ;
            // The dimension count sizes the feature-mode array handed to the insert.
            int nDimensions = analysis.GetDimensions().Length ;

            // The evaluator flags follow Type: ClassifyByForm gives (false, true, true),
            // ClassifyBySize gives (false, false, true), and ClassifyByPosition or No gives
            // (false, false, false). The child type, features and comparator are each wrapped as
            // one-element arrays.
            CInsert insert = new CInsert(EOCTypeParent, new String[] { EOCTypeChild }, EOCTypeNewEOC,
                                    new CFeatures[] { ChildFeatures },
                                    new CPairingEvaluator(false, Type == ClassificationType.ClassifyByForm, Type == ClassificationType.ClassifyByForm || Type == ClassificationType.ClassifyBySize,
                                            Coefficients,
                                            new CFeaturesComparator[] { Comparator }, null),
                                    null, CFeatureMode.BuildArray(nDimensions),
                                    false);
            // Only this result is returned; the later delete's outcome never changes it.
            bSuccess = insert.Apply(analysis);

            if (Replace)
            {
                // Runs only when Replace is set and only after the insert has completed.
                CDelete delete = new CDelete(EOCTypeNewEOC, EOCTypeChild, false);
                delete.Apply(analysis);
            }

            Trace.WriteLine("OK.", strNameSpace);

            return bSuccess;
        }

        public override String ToString()
        {
            String strFeatures = ChildFeatures.ToString();
            // Builds nested braces with a trailing comma after each item, e.g. rows {1,2} and {3}
            // print as {{1,2,},{3,},}.
            String strCoefficients = "{";
            foreach (double[] coefficients in Coefficients)
            {
                strCoefficients += "{";
                foreach (double dblCoefficient in coefficients)
                    strCoefficients += dblCoefficient + ",";
                strCoefficients += "},";
            }
            strCoefficients += "}";
            String strComparator = Comparator.ToString();
            // Enum.GetName gives the symbolic name of Type, e.g. ClassifyBySize.
            return "Classify:Type=" + Enum.GetName(typeof(ClassificationType), Type)
                                + ",Parent=" + EOCTypeParent + ",Child=" + EOCTypeChild
                                + ",New=" + EOCTypeNewEOC + ",Replace=" + Replace 
                                + ",Features=" + strFeatures+ ",Coefficients=" + strCoefficients 
                                + ",Scores=" + strComparator+",";
             
        }

        /// <summary>
        /// The default constructor picks ClassifyByPosition; Apply treats No exactly like
        /// ClassifyByPosition.
        /// </summary>
        public enum ClassificationType { No,ClassifyByPosition,ClassifyBySize,ClassifyByForm };
    }


}
