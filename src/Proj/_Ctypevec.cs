/*
 * Axis orders for 2D and 3D ellipsoidal coordinates, with longitude first as value 0 in both.
 */
namespace SharpProj.Proj
{
    public enum Ellipsoidal2DType
    {
        LongitudeLatitude,
        LatitudeLongitude
    }

    public enum Ellipsoidal3DType
    {
        LongitudeLatitudeHeight,
        LatitudeLongitudeHeight
    }
}
