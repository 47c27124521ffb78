/*
 * Wraps the datum or datum ensemble that CoordinateReferenceSystem.Datum returns.
 */
namespace SharpProj.Proj
{
    public sealed unsafe class Datum : ProjObject
    {
        internal Datum(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }
    }
}
