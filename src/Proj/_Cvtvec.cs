namespace SharpProj.Proj
{
    /// <summary>
    /// WKT2_2015 is 0 and thus the default for unset values.
    /// </summary>
    public enum WktType
    {
        WKT2_2015,
        WKT2_2015_Simplified,
        WKT2_2019,
        WKT2_2019_Simplified,
        WKT1_GDAL,
        WKT1_SRI
    }

    public enum ProjStringType
    {
        Proj5,
        Proj4
    }

    /// <summary>
    /// None is 0, so an unset value selects no schema.
    /// </summary>
    public enum ProjJsonType
    {
        None,
        SchemaV02,
        SchemaV04,
        SchemaV05,
        SchemaV06,
        SchemaV07
    }
}

/// <summary>
/// The C++ runtime's code conversion settings of a locale (opaque here).
/// </summary>
internal struct _Cvtvec
{
}
