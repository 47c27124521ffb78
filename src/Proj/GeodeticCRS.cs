/*
 * Wraps a CRS's geodetic CRS; as a CRS, it caches its own components.
 */
namespace SharpProj.Proj
{
    public sealed unsafe class GeodeticCRS : CoordinateReferenceSystem
    {
        internal GeodeticCRS(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }
    }
}
