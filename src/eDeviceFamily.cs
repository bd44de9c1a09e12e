/// <summary>
/// Set the device family to override automatic detection
/// </summary>
public enum eDeviceFamily {
	Qualcomm,
	Nvidia,
	Imagination,
	Other,
	/// <summary>
	/// DontOverride is 4, not zero. The default value is Qualcomm.
	/// </summary>
	DontOverride
}
