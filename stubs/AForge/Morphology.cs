// Stand-in for the AForge.NET imaging library used by CDimensionRangeMap and OperatorLevel0.CFindCC:
// the morphology filters, which those callers only construct and never apply.
namespace AForge.Imaging.Filters
{
    public class Erosion3x3
    {
    }

    public class Dilatation3x3
    {
    }

    public class Opening
    {
    }

    public class Closing
    {
    }
}
