/// <summary>
/// Camera shot categories backed by int, numbered from 1, with no member for zero.
/// </summary>
public enum ShotKind : int
{
    CloseUp = 1,
    CloseShot = 2,
    Panoramic = 3,
}
