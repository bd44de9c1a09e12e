namespace Fathom.Network
{
	/// <summary>
	/// How a message is delivered: Unreliable may be lost; the reliable kinds arrive, in any order,
	/// the latest only, or in the order sent.
	/// </summary>
	public enum NetDeliveryMethod
	{
		Unreliable,
		ReliableUnordered,
		ReliableSequenced,
		ReliableOrdered
	}
}
