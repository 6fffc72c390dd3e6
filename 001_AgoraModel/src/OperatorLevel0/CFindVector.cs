/*
 * Expand operator whose Expand does nothing, so a match found by the inherited walk leaves the
 * graph as it is.
 */
using Agora.Model.ImageAnalysis;
using Agora.Model.OperatorLevel0.Pairing;
using AForge.Imaging;

namespace Agora.Model.OperatorLevel0
{
    public class CFindVector : COperatorExpand
    {
        // Constructor

        public CFindVector(CPattern p) : base(p)
        {
        }

        // Actions

        public override void Expand(CEOC eoc)
        {
        }
    }
}
