/*
 * A dimension whose coordinate is always zero. The constructor ignores its eoc argument, and
 * GetCoordinate ignores the properties vector.
 */
using MathNet.Numerics.LinearAlgebra;

namespace Agora.Model.ImageAnalysis
{
    /// <summary>
    /// DimensionChildsNumber.
    /// </summary>
    public class CDimensionChildsNumber : CDimension
    {
        // construtctor
        public CDimensionChildsNumber(CDimensionType type, CEOC eoc)
            : base(type)
        {
        }

        // polymorphed function
        public override double GetCoordinate(Vector properties)
        {
            double coord = 0;
            return coord;
        }
    }
}
