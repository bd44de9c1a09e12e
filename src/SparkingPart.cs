/// <summary>
/// Values start at LeftHand = 1; after the explicit LeftFoot = 3, RightFoot and Head continue as 4
/// and 5.
/// </summary>
public enum SparkingPart
{
    LeftHand = 1,
    RightHand = 2,
    LeftFoot=3,
    RightFoot,
    Head,
}
