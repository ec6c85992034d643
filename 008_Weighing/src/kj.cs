/// <summary>
/// Values start at 1, so a zero value is not a defined kind.
/// </summary>
public enum ShotKind : int
{
    CloseUp = 1,
    CloseShot = 2,
    Panoramic = 3,
}

public enum CaptureKind : int
{
    Plate = 1,
    Capture = 2,
    Face = 3,
    Frame = 4,
    PlateSnap = 5,
}
