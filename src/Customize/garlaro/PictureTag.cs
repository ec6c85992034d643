namespace Customize.garlaro
{
    /// <summary>
    /// Which picture of a weighing a file is: its number follows "_" in the file name
    /// (ZhengShuJu picks the uploads by it).
    /// </summary>
    public enum PictureTag
    {
        Plate,
        Front,
        Back,
        Default
    }
}
