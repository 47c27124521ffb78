/*
 * Wraps the ellipsoid PROJ returns for a CoordinateReferenceSystem, cached there.
 */
namespace SharpProj.Proj
{
    public sealed unsafe class Ellipsoid : ProjObject
    {
        internal Ellipsoid(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }
    }
}
