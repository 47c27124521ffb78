/*
 * Four logging levels valued 0 to 3 in declaration order, with None as 0.
 */
namespace SharpProj
{
    public enum ProjLogLevel
    {
        None, Error, Debug, Trace
    }
}
