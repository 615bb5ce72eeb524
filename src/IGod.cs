/// <summary>
/// Marks the level's customer manager (Goder). Nothing calls through it, so it declares no members.
/// </summary>
public interface IGod
{
}
