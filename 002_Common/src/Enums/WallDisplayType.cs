namespace Common.Enums
{
    /// <summary>
    /// The wall of a two-wall scenario that a view shows: the head wall or the anchor wall.
    /// </summary>
    public enum WallDisplayType
    {
        HeadWall,
        AnchorWall
    }
}
