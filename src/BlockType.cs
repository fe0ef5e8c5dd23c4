/// <summary>
/// None comes first, so a colour's theme material is at (int)type - 1.
/// </summary>
public enum BlockType
{
    None,
    Red,
    Blue,
    Yellow
}
