/*
 * Declares enumerations for coordinate-system and operation kinds. It also declares an internal
 * unsafe struct that holds unit description data, with its text held as raw pointers.
 */
namespace SharpProj.Proj
{
    public enum CoordinateSystemType
    {
        Unknown,
        Cartesian,
        Ellipsoidal,
        Vertical,
        Spherical,
        Ordinal,
        Parametric,
        DateTimeTemporal,
        TemporalCount,
        TemporalMeasure
    };

    public enum ProjOperationType
    {
        Unknown,
        NoOperation,
        Projection,
        Transformation,
        Pipeline
    }
}

/// <summary>
/// Layout is sequential by default, so reordering or retyping fields, such as the double
/// conv_factor among the pointers, changes the struct's memory shape.
/// </summary>
internal unsafe struct PROJ_UNIT_INFO
{
    public sbyte* auth_name;
    public sbyte* code;
    public sbyte* name;
    public sbyte* category;
    public double conv_factor;
    public sbyte* proj_short_name;
    public int deprecated;
}
