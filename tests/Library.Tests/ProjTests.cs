/*
 * Exercises the PROJ-backed types end to end: a forward and inverse transform through the native
 * object behind a CoordinateTransform, a geodesic inverse on the WGS 84 ellipsoid, and a listing
 * of EPSG CRS entries. It also checks the objects a CoordinateReferenceSystem hands out and their
 * release, the state and options blocks that hold native pointers, the Dispose helpers, and the
 * message for a definition PROJ refuses. Each test opens its own ProjContext. Native pointers are
 * reached through GetProjObject on a state block and GetProjContext on an options block.
 */
using System;
using System.Runtime.InteropServices;
using SharpProj;
using SharpProj.Proj;
using Xunit;

public unsafe class ProjTests
{
    /// <summary>
    /// Reads a NUL-terminated native string, such as a code or name returned by PROJ.
    /// </summary>
    private static string Text(sbyte* text) => Marshal.PtrToStringAnsi((IntPtr)text);

    [Fact]
    public void TransformsAPointThroughTheTransformsProjObject()
    {
        using (var context = new ProjContext())
        using (var wgs84 = new CoordinateReferenceSystem(context, "EPSG:4326"))
        using (var utm31 = new CoordinateReferenceSystem(context, "EPSG:32631"))
        using (var transform = new CoordinateTransform(wgs84, utm31))
        {
            // EPSG:4326 is latitude first; 3°E is the central meridian of zone 31.
            PJ_COORD point = Module1.proj_trans(Module1.GetProjObject(transform._state), PJ_DIRECTION.PJ_FWD, new PJ_COORD { x = 52, y = 3 });
            // UTM easting is 500000 on the central meridian. Northing is checked to 0.1 m, and the
            // inverse must return the input to within 1e-9 degrees.
            Assert.Equal(500000, point.x, 3);
            Assert.Equal(5761038.2, point.y, 1);

            PJ_COORD back = Module1.proj_trans(Module1.GetProjObject(transform._state), PJ_DIRECTION.PJ_INV, point);
            Assert.Equal(52, back.x, 9);
            Assert.Equal(3, back.y, 9);
        }
    }

    [Fact]
    public void ComputesAGeodesicDistance()
    {
        geod_geodesic g;
        double distance, azimuth1, azimuth2;
        // Semi-major axis and flattening of WGS 84. (0,0) and (0,1) lie one degree of longitude
        // apart on the equator, so the distance is a·π/180 ≈ 111319.49 m and the start azimuth is
        // 90°, due east.
        Module1.geod_init(&g, 6378137, 1 / 298.257223563);
        Module1.geod_inverse(&g, 0, 0, 0, 1, &distance, &azimuth1, &azimuth2);
        Assert.Equal(6378137 * Math.PI / 180, distance, 6);
        Assert.Equal(90, azimuth1, 9);
    }

    [Fact]
    public void ListsTheDatabase()
    {
        Assert.Equal(9, Module1.proj_info().major);
        using (var context = new ProjContext())
        {
            int count;
            // "EPSG" as NUL-terminated bytes, because the native call takes a char pointer.
            fixed (byte* epsg = new byte[] { (byte)'E', (byte)'P', (byte)'S', (byte)'G', 0 })
            {
                PROJ_CRS_INFO** list = Module1.proj_get_crs_info_list_from_database(Module1.GetProjContext(context._options), (sbyte*)epsg, null, &count);
                Assert.True(count > 1000);
                PROJ_CRS_INFO* wgs84 = null;
                // Stops at the first entry whose code reads 4326.
                for (int i = 0; i < count && wgs84 == null; i++)
                {
                    if (Text(list[i]->code) == "4326")
                    {
                        wgs84 = list[i];
                    }
                }
                Assert.Equal("WGS 84", Text(wgs84->name));
                Assert.Equal(PJ_TYPE.PJ_TYPE_GEOGRAPHIC_2D_CRS, wgs84->type);
                Assert.Equal(1, wgs84->bbox_valid);
                Assert.Equal(-180, wgs84->west_lon_degree);
                // The list belongs to the caller and is freed with its matching destroy call.
                Module1.proj_crs_info_list_destroy(list);
            }
        }
    }

    [Fact]
    public void ObjectsComeFromACrsAndAreReleasedWithIt()
    {
        using (var context = new ProjContext())
        {
            var crs = new CoordinateReferenceSystem(context, "EPSG:4326");
            GeodeticCRS geodetic = crs.GeodeticCRS;
            Ellipsoid ellipsoid = crs.Ellipsoid;
            Datum datum = crs.Datum;
            PrimeMeridian primeMeridian = crs.PrimeMeridian;
            CoordinateSystem cs = crs.CoordinateSystem;
            // The second read returns the same instance, so the CRS keeps the objects it hands
            // out.
            Assert.Same(ellipsoid, crs.Ellipsoid);
            Assert.Equal(PJ_TYPE.PJ_TYPE_GEOGRAPHIC_2D_CRS, Module1.proj_get_type(Module1.GetProjObject(geodetic._state)));
            Assert.Equal(PJ_TYPE.PJ_TYPE_ELLIPSOID, Module1.proj_get_type(Module1.GetProjObject(ellipsoid._state)));
            Assert.Equal(PJ_TYPE.PJ_TYPE_DATUM_ENSEMBLE, Module1.proj_get_type(Module1.GetProjObject(datum._state)));
            Assert.Equal(PJ_TYPE.PJ_TYPE_PRIME_MERIDIAN, Module1.proj_get_type(Module1.GetProjObject(primeMeridian._state)));
            Assert.Equal(PJ_COORDINATE_SYSTEM_TYPE.PJ_CS_TYPE_ELLIPSOIDAL, Module1.proj_cs_get_type(Module1.GetProjContext(context._options), Module1.GetProjObject(cs._state)));
            // A child object's state holds a handle to the same context.
            Assert.Same(context, Module1.GetContext(&ellipsoid._state->context));

            // DisposeCrs nulls the variable, and each object taken from the CRS loses its state
            // block.
            Module1.DisposeCrs(ref crs);
            Assert.Null(crs);
            foreach (ProjObject released in new ProjObject[] { geodetic, ellipsoid, datum, primeMeridian, cs })
            {
                Assert.True(released._state == null);
            }
        }
    }

    [Fact]
    public void ADatumFallsBackToTheEnsembleOnlyWhereThereIsNoDatum()
    {
        using (var context = new ProjContext())
        using (var crs = new CoordinateReferenceSystem(context, "EPSG:4267"))
        {
            // EPSG:4267 has a plain reference frame, so Datum returns that instead of an ensemble.
            Assert.Equal(PJ_TYPE.PJ_TYPE_GEODETIC_REFERENCE_FRAME, Module1.proj_get_type(Module1.GetProjObject(crs.Datum._state)));
        }
    }

    [Fact]
    public void StateBlocksReleaseTheObjectAndTheContextHandle()
    {
        using (var context = new ProjContext())
        {
            var crs = new CoordinateReferenceSystem(context, "EPSG:4326");
            ProjStateBlock* state = crs._state;
            // The block is detached from the CRS first. Delete with flag 0 releases the native
            // object and frees the context handle but not the block, so the test frees its 32
            // bytes itself.
            crs._state = null;
            Module1.DeleteProjState(state, 0);
            Assert.True(Module1.GetProjObject(state) == null);
            Assert.Equal(0L, *(long*)&state->context);
            Module1.delete(state, 32);
        }
        // Null blocks give null pointers.
        Assert.True(Module1.GetProjObject(null) == null);
        Assert.True(Module1.GetProjContext(null) == null);

        var other = new ProjContext();
        ProjOptionsBlock* options = other._options;
        other._options = null;
        // The same pattern applies to a context's 40-byte options block.
        Module1.DeleteProjOptions(options, 0);
        Assert.True(Module1.GetProjContext(options) == null);
        Module1.delete(options, 40);
    }

    [Fact]
    public void DisposeHelpersClearTheFieldBeforeDisposing()
    {
        IDisposable field = new ThrowingDisposable();
        // The field is cleared before Dispose runs, so it is null even though Dispose threw, and a
        // second call on null does nothing.
        Assert.Throws<InvalidOperationException>(() => Module1.DisposeObject(ref field));
        Assert.Null(field);
        Module1.DisposeObject(ref field);

        CoordinateTransform transform = null;
        // A null transform is accepted and stays null.
        Module1.DisposeTransform(ref transform);
        Assert.Null(transform);
    }

    private sealed class ThrowingDisposable : IDisposable
    {
        public void Dispose() => throw new InvalidOperationException();
    }

    [Fact]
    public void ARefusedDefinitionGivesProjsText()
    {
        using (var context = new ProjContext())
        {
            var e = Assert.Throws<ArgumentException>(() => new CoordinateReferenceSystem(context, "+proj=no-such-projection"));
            pj_ctx* c = Module1.GetProjContext(context._options);
            // The ArgumentException text equals PROJ's own error string for the context's current
            // error number.
            Assert.Equal(Text(Module1.proj_context_errno_string(c, Module1.proj_context_errno(c))), e.Message);
            Assert.Equal("Invalid value for an argument", e.Message);
        }
    }
}
