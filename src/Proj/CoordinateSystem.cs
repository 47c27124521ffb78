/*
 * Wraps the coordinate system that CoordinateReferenceSystem reads and caches.
 */
namespace SharpProj.Proj
{
    public sealed unsafe class CoordinateSystem : ProjObject
    {
        internal CoordinateSystem(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }
    }
}
