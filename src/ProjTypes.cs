/*
 * Mirrors the PROJ C API types that the interop declarations pass by pointer or by value. Handle
 * types such as PJconsts and pj_ctx are empty structs, used only behind pointers, so their
 * contents stay native. Value structs keep the field order and widths of their C counterparts, and
 * enums keep C's values, counting from zero unless given. ProjStateBlock, ProjOptionsBlock and
 * my_network_data are the wrapper's own native blocks, each with an explicit Size.
 */
using System.Runtime.InteropServices;

// The PROJ C API's types, laid out as in proj.h, proj_experimental.h and geodesic.h (PROJ 9.1).

internal struct PJconsts
{
}

/// <summary>
/// ProjOptionsBlock.ctx holds the one that a ProjContext creates.
/// </summary>
internal struct pj_ctx
{
}

internal struct PJ_AREA
{
}

internal struct PJ_OBJ_LIST
{
}

internal struct PJ_OPERATION_FACTORY_CONTEXT
{
}

/// <summary>
/// The union of proj.h: every view of it is four doubles, so it is laid out as its PJ_XYZT view.
/// </summary>
internal struct PJ_COORD
{
	/// <summary>
	/// Any view of the union maps by position, so its first double is always x.
	/// </summary>
	public double x;
	public double y;
	public double z;
	public double t;
}

internal unsafe struct PJ_INFO
{
	public int major;
	public int minor;
	public int patch;
	public sbyte* release;
	public sbyte* version;
	public sbyte* searchpath;
	public sbyte** paths;
	public ulong path_count;
}

internal unsafe struct PJ_PROJ_INFO
{
	public sbyte* id;
	public sbyte* description;
	public sbyte* definition;
	/// <summary>
	/// An int rather than a bool, to match C's 4-byte field.
	/// </summary>
	public int has_inverse;
	/// <summary>
	/// Three pointers (24 bytes), then the int at 24 and 4 bytes of padding put this double at
	/// offset 32, as in C.
	/// </summary>
	public double accuracy;
}

/// <summary>
/// PJ_FACTORS.
/// </summary>
internal struct P5_FACTORS
{
	public double meridional_scale;
	public double parallel_scale;
	public double areal_scale;
	public double angular_distortion;
	public double meridian_parallel_angle;
	public double meridian_convergence;
	public double tissot_semimajor;
	public double tissot_semiminor;
	public double dx_dlam;
	public double dx_dphi;
	public double dy_dlam;
	public double dy_dphi;
}

/// <summary>
/// PJ_OPERATIONS: one entry of the list that ends with a null id.
/// </summary>
internal unsafe struct PJ_LIST
{
	public sbyte* id;
	public void* proj;
	public sbyte** descr;
}

internal unsafe struct PROJ_CRS_LIST_PARAMETERS
{
	/// <summary>
	/// Points to typesCount PJ_TYPE values, each 4 bytes because the enum's underlying type is int.
	/// </summary>
	public PJ_TYPE* types;
	public ulong typesCount;
	/// <summary>
	/// The int flags sit at offsets 16 and 20, so west_lon_degree starts at 24 and, after 4 bytes
	/// of padding at 60, celestial_body_name at 64.
	/// </summary>
	public int crs_area_of_use_contains_bbox;
	public int bbox_valid;
	public double west_lon_degree;
	public double south_lat_degree;
	public double east_lon_degree;
	public double north_lat_degree;
	public int allow_deprecated;
	public sbyte* celestial_body_name;
}

internal unsafe struct PROJ_CELESTIAL_BODY_INFO
{
	public sbyte* auth_name;
	public sbyte* name;
}

internal unsafe struct geod_geodesic
{
	public double a;
	public double f;
	/// <summary>
	/// These and the fixed arrays are the values that geod_init derives from a and f.
	/// </summary>
	public double f1, e2, ep2, n, b, c2, etol2;
	/// <summary>
	/// The arrays are inline, as in C: 9 + 6 + 15 + 21 = 51 doubles, 408 bytes in all.
	/// </summary>
	public fixed double A3x[6];
	public fixed double C3x[15];
	public fixed double C4x[21];
}

internal unsafe struct geod_polygon
{
	public double lat;
	public double lon;
	public double lat0;
	public double lon0;
	/// <summary>
	/// The accumulators of area and perimeter, which the geod_polygon functions update as points
	/// are added.
	/// </summary>
	public fixed double A[2];
	public fixed double P[2];
	/// <summary>
	/// Nonzero means only the perimeter is tracked, not the area.
	/// </summary>
	public int polyline;
	public int crossings;
	public uint num;
}

internal enum PJ_TYPE
{
	/// <summary>
	/// Values are implicit, so members must stay in proj.h order: inserting one would shift every
	/// later value.
	/// </summary>
	PJ_TYPE_UNKNOWN,
	PJ_TYPE_ELLIPSOID,
	PJ_TYPE_PRIME_MERIDIAN,
	PJ_TYPE_GEODETIC_REFERENCE_FRAME,
	PJ_TYPE_DYNAMIC_GEODETIC_REFERENCE_FRAME,
	PJ_TYPE_VERTICAL_REFERENCE_FRAME,
	PJ_TYPE_DYNAMIC_VERTICAL_REFERENCE_FRAME,
	PJ_TYPE_DATUM_ENSEMBLE,
	PJ_TYPE_CRS,
	PJ_TYPE_GEODETIC_CRS,
	PJ_TYPE_GEOCENTRIC_CRS,
	PJ_TYPE_GEOGRAPHIC_CRS,
	PJ_TYPE_GEOGRAPHIC_2D_CRS,
	PJ_TYPE_GEOGRAPHIC_3D_CRS,
	PJ_TYPE_VERTICAL_CRS,
	PJ_TYPE_PROJECTED_CRS,
	PJ_TYPE_COMPOUND_CRS,
	PJ_TYPE_TEMPORAL_CRS,
	PJ_TYPE_ENGINEERING_CRS,
	PJ_TYPE_BOUND_CRS,
	PJ_TYPE_OTHER_CRS,
	PJ_TYPE_CONVERSION,
	PJ_TYPE_TRANSFORMATION,
	PJ_TYPE_CONCATENATED_OPERATION,
	PJ_TYPE_OTHER_COORDINATE_OPERATION,
	PJ_TYPE_TEMPORAL_DATUM,
	PJ_TYPE_ENGINEERING_DATUM,
	PJ_TYPE_PARAMETRIC_DATUM
}

internal enum PJ_DIRECTION
{
	/// <summary>
	/// The only enum here with a negative member, which the int underlying type allows.
	/// </summary>
	PJ_INV = -1,
	PJ_IDENT = 0,
	PJ_FWD = 1
}

internal enum PJ_LOG_LEVEL
{
	PJ_LOG_NONE = 0,
	PJ_LOG_ERROR = 1,
	PJ_LOG_DEBUG = 2,
	PJ_LOG_TRACE = 3,
	PJ_LOG_TELL = 4
}

internal enum PJ_WKT_TYPE
{
	PJ_WKT2_2015,
	PJ_WKT2_2015_SIMPLIFIED,
	PJ_WKT2_2019,
	PJ_WKT2_2019_SIMPLIFIED,
	PJ_WKT1_GDAL,
	PJ_WKT1_ESRI
}

internal enum PJ_PROJ_STRING_TYPE
{
	PJ_PROJ_5,
	PJ_PROJ_4
}

internal enum PJ_COMPARISON_CRITERION
{
	PJ_COMP_STRICT,
	PJ_COMP_EQUIVALENT,
	PJ_COMP_EQUIVALENT_EXCEPT_AXIS_ORDER_GEOGCRS
}

internal enum PJ_CATEGORY
{
	PJ_CATEGORY_ELLIPSOID,
	PJ_CATEGORY_PRIME_MERIDIAN,
	PJ_CATEGORY_DATUM,
	PJ_CATEGORY_CRS,
	PJ_CATEGORY_COORDINATE_OPERATION,
	PJ_CATEGORY_DATUM_ENSEMBLE
}

internal enum PJ_COORDINATE_SYSTEM_TYPE
{
	PJ_CS_TYPE_UNKNOWN,
	PJ_CS_TYPE_CARTESIAN,
	PJ_CS_TYPE_ELLIPSOIDAL,
	PJ_CS_TYPE_VERTICAL,
	PJ_CS_TYPE_SPHERICAL,
	PJ_CS_TYPE_ORDINAL,
	PJ_CS_TYPE_PARAMETRIC,
	PJ_CS_TYPE_DATETIMETEMPORAL,
	PJ_CS_TYPE_TEMPORALCOUNT,
	PJ_CS_TYPE_TEMPORALMEASURE
}

internal enum PJ_ELLIPSOIDAL_CS_2D_TYPE
{
	PJ_ELLPS2D_LONGITUDE_LATITUDE,
	PJ_ELLPS2D_LATITUDE_LONGITUDE
}

internal enum PJ_ELLIPSOIDAL_CS_3D_TYPE
{
	PJ_ELLPS3D_LONGITUDE_LATITUDE_HEIGHT,
	PJ_ELLPS3D_LATITUDE_LONGITUDE_HEIGHT
}

internal enum PJ_CARTESIAN_CS_2D_TYPE
{
	PJ_CART2D_EASTING_NORTHING,
	PJ_CART2D_NORTHING_EASTING,
	PJ_CART2D_NORTH_POLE_EASTING_SOUTH_NORTHING_SOUTH,
	PJ_CART2D_SOUTH_POLE_EASTING_NORTH_NORTHING_NORTH,
	PJ_CART2D_WESTING_SOUTHING
}

internal enum PROJ_INTERMEDIATE_CRS_USE
{
	PROJ_INTERMEDIATE_CRS_USE_ALWAYS,
	PROJ_INTERMEDIATE_CRS_USE_IF_NO_DIRECT_TRANSFORMATION,
	PROJ_INTERMEDIATE_CRS_USE_NEVER
}

internal enum PROJ_GRID_AVAILABILITY_USE
{
	PROJ_GRID_AVAILABILITY_USED_FOR_SORTING,
	PROJ_GRID_AVAILABILITY_DISCARD_OPERATION_IF_MISSING_GRID,
	PROJ_GRID_AVAILABILITY_IGNORED,
	PROJ_GRID_AVAILABILITY_KNOWN_AVAILABLE
}

internal enum PROJ_SPATIAL_CRITERION
{
	PROJ_SPATIAL_CRITERION_STRICT_CONTAINMENT,
	PROJ_SPATIAL_CRITERION_PARTIAL_INTERSECTION
}

/// <summary>
/// The native state of a PROJ object (32 bytes): the PROJ object first, then the slot that holds
/// the ProjContext it belongs to.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct ProjStateBlock
{
	/// <summary>
	/// At offset 0; the context slot, a GCHandle, fills bytes 8 to 16, and Size = 32 reserves the
	/// rest, which the zeroing in ProjObject also covers.
	/// </summary>
	public PJconsts* pj;
	/// <summary>
	/// ProjObject fills it with AllocContextHandle and then SetContext; DestroyProjState frees it
	/// after proj_destroy.
	/// </summary>
	public ContextSlot context;
}

/// <summary>
/// The native options of a ProjContext (40 bytes), the PROJ context first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct ProjOptionsBlock
{
	/// <summary>
	/// ProjContext sets it from proj_context_create, and DestroyProjOptions passes it to
	/// proj_context_destroy.
	/// </summary>
	public pj_ctx* ctx;
}

/// <summary>
/// The data of a network request (40 bytes), with the slot for its request headers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct my_network_data
{
	/// <summary>
	/// DestroyNetworkData frees this handle; Size = 40 reserves the 32 bytes after it.
	/// </summary>
	public HeadersSlot headers;
}
