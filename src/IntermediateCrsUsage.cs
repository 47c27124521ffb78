/*
 * Three-way setting whose members take the implicit values 0 (Auto), 1 (Always) and 2 (Never).
 */
namespace SharpProj
{
    public enum IntermediateCrsUsage
    {
        Auto,
        Always,
        Never
    }
}
