/*
 * Internal two-value enum, Delay = 0 and HoleInSequence = 1, visible only inside this assembly.
 */
namespace Fathom.Network
{
	internal enum MessageResendReason {
		Delay,
		HoleInSequence
	}
}
