/// <summary>
/// Members are numbered from Head = 1 up to RightFoot = 9, leaving 0 without a member.
/// </summary>
public enum SparkingPartReactant
{
    Head = 1,
    Neck,
    MiddleBody,
    LeftKnee,
    RightKnee,
    LeftHand,
    RightHand,
    LeftFoot,
    RightFoot,
}
