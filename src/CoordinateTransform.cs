namespace SharpProj
{
    /// <summary>
    /// The transformation PROJ chooses between two CRSs, in the source's context.
    /// </summary>
    public unsafe class CoordinateTransform : ProjObject
    {
        public CoordinateTransform(CoordinateReferenceSystem source, CoordinateReferenceSystem target)
            : base(source.Context, Module1.proj_create_crs_to_crs_from_pj(source.ContextHandle, source.ProjHandle, target.ProjHandle, null, null))
        {
        }
    }
}
