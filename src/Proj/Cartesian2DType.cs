/*
 * Names five axis orders for 2D Cartesian coordinates, with EastingNorthing as value 0 and so the
 * default.
 */
namespace SharpProj.Proj
{
    public enum Cartesian2DType
    {
        EastingNorthing,
        NorthingEasting,
        NorthPoleEastingSouthNorthingSouth,
        SouthPoleEastingNorthNorthingSouth,
        WestingSouthing
    }
}
