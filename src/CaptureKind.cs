public enum CaptureKind : int
{
    Plate = 1,
    Capture = 2,
    Face = 3,
    Frame = 4,
    PlateSnap = 5,
}
