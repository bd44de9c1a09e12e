/// <summary>
/// Three view types numbered OFFERWALL = 0, FULL_SCREEN_AD = 1 and VIDEO_AD = 2.
/// </summary>
public enum TapjoyViewType
    {
        OFFERWALL,
        FULL_SCREEN_AD,
		VIDEO_AD
    }
