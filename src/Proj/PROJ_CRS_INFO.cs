/*
 * Declares read-only interfaces for a geographic area bounded by longitudes and latitudes and for
 * a rectangular X/Y range. It also declares an internal unsafe struct, in the global namespace,
 * that holds CRS description data.
 */
namespace SharpProj.Proj
{
    public interface IProjArea
    {
        double WestLongitude { get; }
        double SouthLatitude { get; }
        double EastLongitude { get; }
        double NorthLatitude { get; }

    }

    public interface IProjRange
    {
        double MinX { get; }
        double MinY { get; }
        double MaxX { get; }
        double MaxY { get; }
    }
}

/// <summary>
/// C# structs are sequential by default, so field order and types fix this struct's memory layout.
/// Text fields are raw pointers to 8-bit characters, not managed strings.
/// </summary>
internal unsafe struct PROJ_CRS_INFO
{
    public sbyte* auth_name;
    public sbyte* code;
    public sbyte* name;
    public PJ_TYPE type;
    public int deprecated;
    public int bbox_valid;
    public double west_lon_degree;
    public double south_lat_degree;
    public double east_lon_degree;
    public double north_lat_degree;
    public sbyte* area_name;
    public sbyte* projection_method_name;
    public sbyte* celestial_body_name;
}
