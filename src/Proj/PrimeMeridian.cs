/*
 * Wraps the prime meridian PROJ returns for a CoordinateReferenceSystem, cached there.
 */
namespace SharpProj.Proj
{
    public sealed unsafe class PrimeMeridian : ProjObject
    {
        internal PrimeMeridian(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }
    }
}
