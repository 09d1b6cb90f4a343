/*
 * Declares the option sets for road building, such as update scope, railings, center dividers, end
 * caps and sign placement, plus the axis, collision and UV-repeat choices used in splination. None
 * of these values is numbered explicitly, so each one counts up from zero in the order written.
 */
namespace GSD.Roads
{
    /// <summary>
    /// Full is the first member, so default(RoadUpdateTypeEnum) is Full.
    /// </summary>
    public enum RoadUpdateTypeEnum
    {
        Full,
        Intersection,
        Railing,
        CenterDivider,
        Bridges
    }

    public enum AxisTypeEnum
    {
        X,
        Y,
        Z
    }

    public enum CenterDividerTypeEnum
    {
        None,
        K_Rail,
        KRail_Blinds,
        Wire,
        Markers
    }

    public enum RailingTypeEnum
    {
        None,
        Generic1,
        Generic2,
        K_Rail,
        WBeam
    }

    public enum RailingSubTypeEnum
    {
        Both,
        Left,
        Right
    }

    public enum EndCapTypeEnum
    {
        None,
        WBeam,
        Barrels3Static,
        Barrels3Rigid,
        Barrels7Static,
        Barrels7Rigid
    }

    public enum SignPlacementSubTypeEnum
    {
        Center,
        Left,
        Right
    }
}

namespace GSD.Roads.Splination
{
    /// <summary>
    /// This AxisTypeEnum has only X and Z and is separate from GSD.Roads.AxisTypeEnum, so code that
    /// imports both namespaces must qualify the name.
    /// </summary>
    public enum AxisTypeEnum
    {
        X,
        Z,
    }

    public enum CollisionTypeEnum
    {
        None,
        SimpleMeshTriangle,
        SimpleMeshTrapezoid,
        MeshCollision,
        BoxCollision
    }

    public enum RepeatUVTypeEnum
    {
        None,
        X,
        Y
    }
}
