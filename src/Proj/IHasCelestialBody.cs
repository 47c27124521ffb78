/*
 * Contract for objects that expose the name of a celestial body as a read-only string.
 */
namespace SharpProj.Proj
{
    public interface IHasCelestialBody
    {
        string CelestialBodyName { get; }
    }
}
