using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// The byte message carried over the Bluetooth link: values are written one after another and read
/// back in the same order. Numbers are 4 bytes, little-endian; a string is its UTF-8 byte count as an
/// int followed by those bytes.
/// </summary>
public class BluetoothMessage
{
	private List<byte> m_listData = new List<byte>();
	private int m_iReadPosition = 0;

	public BluetoothMessage()
	{
	}

	public BluetoothMessage(byte[] data)
	{
		m_listData.AddRange(data);
	}

	/// <summary>
	/// Exactly the bytes written, or received.
	/// </summary>
	public byte[] Data
	{
		get { return m_listData.ToArray(); }
	}

	public void Write(byte value)
	{
		m_listData.Add(value);
	}

	public void Write(int value)
	{
		m_listData.AddRange(LittleEndian(BitConverter.GetBytes(value)));
	}

	public void Write(float value)
	{
		m_listData.AddRange(LittleEndian(BitConverter.GetBytes(value)));
	}

	public void Write(string value)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		Write(bytes.Length);
		m_listData.AddRange(bytes);
	}

	public byte ReadByte()
	{
		return m_listData[m_iReadPosition++];
	}

	public int ReadInt32()
	{
		return BitConverter.ToInt32(LittleEndian(ReadBytes(4)), 0);
	}

	public float ReadFloat()
	{
		return BitConverter.ToSingle(LittleEndian(ReadBytes(4)), 0);
	}

	public string ReadString()
	{
		int iLength = ReadInt32();
		return Encoding.UTF8.GetString(ReadBytes(iLength));
	}

	/// <summary>
	/// Whether bytes are left to read.
	/// </summary>
	public bool HasMore
	{
		get { return m_iReadPosition < m_listData.Count; }
	}

	private byte[] ReadBytes(int iCount)
	{
		if (m_iReadPosition + iCount > m_listData.Count)
			throw new IndexOutOfRangeException("Read past the end of the message");
		byte[] bytes = m_listData.GetRange(m_iReadPosition, iCount).ToArray();
		m_iReadPosition += iCount;
		return bytes;
	}

	private static byte[] LittleEndian(byte[] bytes)
	{
		if (!BitConverter.IsLittleEndian)
			Array.Reverse(bytes);
		return bytes;
	}
}
