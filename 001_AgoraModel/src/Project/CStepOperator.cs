/*
 * Base for the steps of an analysis project: each step applies itself to a CImageAnalysis and can
 * clone itself.
 */
using System.Xml.Serialization;
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel1;
using Agora.Model.OperatorLevel2;
using Agora.Model.OperatorLevel3;
using Agora.Model.OperatorMisc;

namespace Agora.Model.Project
{
    /// <summary>
    /// XmlInclude names the types the XML serializer may write or read in place of a CStepOperator.
    /// A type missing from this list cannot be serialized through this base type.
    /// </summary>
    [XmlInclude(typeof(CExportResults))]
    [XmlInclude(typeof(CCreateLabel))]
    [XmlInclude(typeof(CFindCC))]
    [XmlInclude(typeof(CInsert))]
    [XmlInclude(typeof(CIntersect))]
    [XmlInclude(typeof(CTextSegmentation))]
    [XmlInclude(typeof(CDelete))]
    [XmlInclude(typeof(CSetFeatures))]
    [XmlInclude(typeof(CClassifyByFeatures))]
    [XmlInclude(typeof(CFusion))]
    public abstract class CStepOperator
    {
        public abstract bool Apply(CImageAnalysis analysis);
        public abstract CStepOperator Clone();
    }
}
