/*
 * Base class for dimensions that turn a property vector into one coordinate. Each subclass
 * supplies GetCoordinate, and the CDimensionType given at construction names the dimension through
 * GetFriendlyName.
 */
using System;
using MathNet.Numerics.LinearAlgebra;

namespace Agora.Model.ImageAnalysis
{
    /// <summary>
    /// Dimension.
    /// </summary>
    public abstract class CDimension
    {
        private CDimensionType _Type;

        // public getters and setters
        public CDimensionType Type { get { return _Type; } set { _Type = value; } }

        // constructors
        public CDimension(CDimensionType type)
        {
            Type = type;
        }

        // helper
        public string GetFriendlyName()
        {
            // Enum.GetName returns null when Type holds a value that CDimensionType does not
            // define.
            return Enum.GetName(typeof(CDimensionType), Type);
        }

        // public abstract functions
        public abstract double GetCoordinate(Vector properties);
    }
}
