/*
 * Enumerates the dimension kinds an image analysis can report, plus NoType.
 */
using AForge ;
using AForge.Imaging;

namespace Agora.Model.ImageAnalysis
{
    public enum CDimensionType
    {
        NoType,
        EUCLIDIAN_X,
        EUCLIDIAN_Y,
        RANGEMAP_X,
        RANGEMAP_Y,
        CHILDS_NUMBER,
    }
}
