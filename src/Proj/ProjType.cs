/*
 * Enumerates kinds of objects: ellipsoids, meridians, datums, the CRS variants, operations and
 * metadata. Members are numbered from 0 in declaration order.
 */
namespace SharpProj.Proj
{
    public enum ProjType
    {
        Unknown,
        Ellipsoid,
        PrimeMeridian,
        GeodeticReferenceFrame,
        DynamicGeodeticReferenceFrame,
        VerticalReferenceFrame,
        DynamicVerticalReferenceFrame,
        DatumEnsemble,
        CRS,
        GeodeticCrs,
        GeocentricCrs,
        GeographicCrs,
        Geographic2DCrs,
        Geographic3DCrs,
        VerticalCrs,
        ProjectedCrs,
        CompoundCrs,
        TemporalCrs,
        EngineeringCrs,
        BoundCrs,
        OtherCrs,
        Conversion,
        Transformation,
        ConcatenatedOperation,
        OtherCoordinateTransform,
        TemporalDatum,
        EngineeringDatum,
        ParametricDatum,
        DerivedProjectedCrs,
        CoordinateMetadata,
        /// <summary>
        /// Numbering jumps here: ChooseTransform is 1001 and CoordinateSystem follows as 1002,
        /// while all earlier members lie from 0 to 29. Inserting a member above shifts every later
        /// implicit value.
        /// </summary>
        ChooseTransform = 1001,
        CoordinateSystem
    };
}
