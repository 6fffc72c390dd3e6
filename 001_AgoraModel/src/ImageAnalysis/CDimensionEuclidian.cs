/*
 * Reads a property vector's first or second entry as the X or Y coordinate. Min and Max record the
 * element's bounding-box edges along that same axis.
 */
using System;
using MathNet.Numerics.LinearAlgebra;

namespace Agora.Model.ImageAnalysis
{
    /// <summary>
    /// DimensionEuclidian.
    /// </summary>
    public class CDimensionEuclidian : CDimension
    {
        public double Min = 0;
        public double Max = 0;

        // construtctor
        public CDimensionEuclidian(CDimensionType type, CEOC eoc)
            : base(type)
        {
            // For X the range runs from the left to the right edge, and for Y from the top to the
            // bottom edge. Any other type leaves Min and Max at 0.
            switch (type)
            {
                case CDimensionType.EUCLIDIAN_X:
                    Min = eoc.BoundingBox.Left;
                    Max = eoc.BoundingBox.Right;
                    break;
                case CDimensionType.EUCLIDIAN_Y:
                    Min = eoc.BoundingBox.Top;
                    Max = eoc.BoundingBox.Bottom;
                    break;
            }
        }

        // polymorphed function
        public override double GetCoordinate(Vector properties)
        {
            double coord = 0;
            // properties[0] is read as x and properties[1] as y, so the vector needs two entries.
            // Any other type returns 0.
            switch (Type)
            {
                case CDimensionType.EUCLIDIAN_X:
                    coord = properties[0];
                    break;
                case CDimensionType.EUCLIDIAN_Y:
                    coord = properties[1];
                    break;
            }
            return coord;
        }
    }
}
