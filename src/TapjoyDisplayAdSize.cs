/// <summary>
/// Three display sizes valued 0 to 2, each tagged with a DescriptionAttribute that holds its
/// width-by-height text, which can be read through reflection.
/// </summary>
public enum TapjoyDisplayAdSize
    {
        [System.ComponentModel.DescriptionAttribute("320x50")]
        SIZE_320X50,
        [System.ComponentModel.DescriptionAttribute("640x100")]
        SIZE_640X100,
        [System.ComponentModel.DescriptionAttribute("768x90")]
        SIZE_768X90
    }
