using System;
using SharpProj;

// The library's short example: a context, two CRSs from their definitions, what comes from one of
// them, a transform between them, all disposed; then a definition that PROJ refuses.
internal static class Program
{
    private static void Main()
    {
        using (var context = new ProjContext())
        using (var wgs84 = new CoordinateReferenceSystem(context, "EPSG:4326"))
        using (var utm31 = new CoordinateReferenceSystem(context, "+proj=utm +zone=31 +datum=WGS84 +type=crs"))
        using (var transform = new CoordinateTransform(wgs84, utm31))
        {
            Console.WriteLine("Created from EPSG:4326: {0}, {1}, {2}, {3}, {4}",
                wgs84.GeodeticCRS.GetType().Name, wgs84.Ellipsoid.GetType().Name, wgs84.Datum.GetType().Name,
                wgs84.PrimeMeridian.GetType().Name, wgs84.CoordinateSystem.GetType().Name);
            Console.WriteLine("Transform from EPSG:4326 to UTM zone 31N: {0}", transform.GetType().Name);
            try
            {
                new CoordinateReferenceSystem(context, "+proj=no-such-projection").Dispose();
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("PROJ refused +proj=no-such-projection: {0}", e.Message);
            }
        }
    }
}
