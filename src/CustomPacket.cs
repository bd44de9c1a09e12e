using System.Collections.Generic;

/// <summary>
/// A kind of custom packet: its byte id on the wire and its name. Kinds are known by id once made;
/// ClearPackets forgets those a game made, and keeps the global ones (GlobalPackets).
/// </summary>
public class CustomPacket
{
	private static Dictionary<byte, CustomPacket> m_dictPackets = new Dictionary<byte, CustomPacket>();

	private byte m_byteId;
	private bool m_bGlobal;
	public string value;

	static CustomPacket()
	{
		// The global packets are known before any packet is read.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GlobalPackets).TypeHandle);
	}

	public CustomPacket(byte byteId, string strValue) : this(byteId, strValue, false)
	{
	}

	internal CustomPacket(byte byteId, string strValue, bool bGlobal)
	{
		m_byteId = byteId;
		value = strValue;
		m_bGlobal = bGlobal;
		m_dictPackets[byteId] = this;
	}

	public static explicit operator byte(CustomPacket packet)
	{
		return packet.m_byteId;
	}

	/// <summary>
	/// The kind of this id; an id no kind has gives a kind named by the number.
	/// </summary>
	public static explicit operator CustomPacket(byte byteId)
	{
		CustomPacket packet;
		return m_dictPackets.TryGetValue(byteId, out packet) ? packet : new CustomPacket(byteId, byteId.ToString());
	}

	public static void ClearPackets()
	{
		List<byte> listIds = new List<byte>(m_dictPackets.Keys);
		foreach (byte byteId in listIds)
			if (!m_dictPackets[byteId].m_bGlobal)
				m_dictPackets.Remove(byteId);
	}
}

/// <summary>
/// The custom packets every multiplayer game uses.
/// </summary>
public class GlobalPackets
{
	public static readonly CustomPacket ROBOT_ANIM_STATE = new CustomPacket(0, "ROBOT_ANIM_STATE", true);
}
