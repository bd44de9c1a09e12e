/// <summary>
/// Three computation modes numbered 0 to 2, with ZTranslation = 0 as the default.
/// </summary>
public enum RootMotionComputationMode 
{
	ZTranslation,
	XZTranslation,
	TranslationAndRotation
}
