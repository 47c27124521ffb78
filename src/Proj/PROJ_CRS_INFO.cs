namespace SharpProj.Proj
{
    /// <summary>
    /// Four independent bounds; this interface does not require West below East.
    /// </summary>
    public interface IProjArea
    {
        double WestLongitude { get; }
        double SouthLatitude { get; }
        double EastLongitude { get; }
        double NorthLatitude { get; }

    }

    /// <summary>
    /// Extent given as separate minimum and maximum values per axis.
    /// </summary>
    public interface IProjRange
    {
        double MinX { get; }
        double MinY { get; }
        double MaxX { get; }
        double MaxY { get; }
    }
}
