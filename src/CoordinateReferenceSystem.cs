/*
 * Wraps a PROJ CRS. The public constructor passes the definition to proj_create as zero-terminated
 * UTF-8 in the context's PROJ handle, and the base ProjObject turns a null result into an
 * ArgumentException. Each component property asks PROJ for its part the first time it is read,
 * wraps it in the same ProjContext and caches it in a field. Dispose hands every cached field to
 * its Module1 helper before the base releases the CRS's own state.
 */
using System.Text;
using SharpProj.Proj;

namespace SharpProj
{
    /// <summary>
    /// A CRS. What comes from it is created on first use and disposed with it.
    /// </summary>
    public unsafe class CoordinateReferenceSystem : ProjObject
    {
        /// <summary>
        /// Null until the matching property is first read; Dispose passes each one by ref to its
        /// helper.
        /// </summary>
        private GeodeticCRS _geodeticCRS;
        private Ellipsoid _ellipsoid;
        private Datum _datum;
        private PrimeMeridian _primeMeridian;
        private CoordinateSystem _coordinateSystem;

        /// <summary>
        /// Creates the CRS from a PROJ definition, such as "EPSG:4326", a PROJ string or WKT.
        /// </summary>
        public CoordinateReferenceSystem(ProjContext ctx, string definition)
            : base(ctx, Create(ctx, definition))
        {
        }

        /// <summary>
        /// Wraps an object PROJ has already returned, as GeodeticCRS does; the new wrapper takes
        /// ownership of pj.
        /// </summary>
        internal CoordinateReferenceSystem(ProjContext ctx, PJconsts* pj)
            : base(ctx, pj)
        {
        }

        private static PJconsts* Create(ProjContext ctx, string definition)
        {
            // The appended "\0" gives the C string its terminator, and fixed pins the bytes while
            // proj_create reads them.
            fixed (byte* text = Encoding.UTF8.GetBytes(definition + "\0"))
            {
                // A null return is not checked here; the base constructor reports it with PROJ's
                // error text.
                return Module1.proj_create(Module1.GetProjContext(ctx._options), (sbyte*)text);
            }
        }

        /// <summary>
        /// If PROJ returns null, the constructor throws before the assignment, so the field stays
        /// null and the next read asks PROJ again.
        /// </summary>
        public GeodeticCRS GeodeticCRS => _geodeticCRS ?? (_geodeticCRS = new GeodeticCRS(Context, Module1.proj_crs_get_geodetic_crs(ContextHandle, ProjHandle)));

        public Ellipsoid Ellipsoid => _ellipsoid ?? (_ellipsoid = new Ellipsoid(Context, Module1.proj_get_ellipsoid(ContextHandle, ProjHandle)));

        public PrimeMeridian PrimeMeridian => _primeMeridian ?? (_primeMeridian = new PrimeMeridian(Context, Module1.proj_get_prime_meridian(ContextHandle, ProjHandle)));

        public CoordinateSystem CoordinateSystem => _coordinateSystem ?? (_coordinateSystem = new CoordinateSystem(Context, Module1.proj_crs_get_coordinate_system(ContextHandle, ProjHandle)));

        /// <summary>
        /// The datum, or the datum ensemble where the CRS has one instead (as EPSG:4326 does).
        /// </summary>
        public Datum Datum
        {
            get
            {
                if (_datum == null)
                {
                    PJconsts* datum = Module1.proj_crs_get_datum(ContextHandle, ProjHandle);
                    // When neither call gives an object, the Datum constructor throws and _datum
                    // stays null.
                    if (datum == null)
                    {
                        datum = Module1.proj_crs_get_datum_ensemble(ContextHandle, ProjHandle);
                    }
                    _datum = new Datum(Context, datum);
                }
                return _datum;
            }
        }

        public override void Dispose()
        {
            Module1.DisposeGeodeticCrs(ref _geodeticCRS);
            Module1.DisposeEllipsoid(ref _ellipsoid);
            Module1.DisposeDatum(ref _datum);
            Module1.DisposePrimeMeridian(ref _primeMeridian);
            Module1.DisposeCoordinateSystem(ref _coordinateSystem);
            // Runs last, so the components are released before the CRS they came from.
            base.Dispose();
        }
    }
}
