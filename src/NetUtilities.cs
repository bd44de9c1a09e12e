/*
 * Writes a list of byte, int, float, string and bool values into a BluetoothMessage and reads them
 * back. Each value is tagged with a one-byte type code so the reader knows what follows. Writer
 * and reader must give the codes the same meaning. The reader consumes everything left in the
 * message, so it must run after any other reads of that message.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Writes parameters into a message, each after a byte naming its type, and reads them back in order.
/// </summary>
public class NetUtilities
{
	/// <summary>
	/// These codes travel in the message; changing one stops messages written with the old value
	/// from being read.
	/// </summary>
	private const byte TYPE_BYTE = 0;
	private const byte TYPE_INT = 1;
	private const byte TYPE_FLOAT = 2;
	private const byte TYPE_STRING = 3;
	private const byte TYPE_BOOL = 4;

	public static void extractParametersWithByteTypePrefix(ref BluetoothMessage msg, object[] parameters)
	{
		foreach (object parameter in parameters)
		{
			if (parameter is byte)
			{
				msg.Write(TYPE_BYTE);
				msg.Write((byte)parameter);
			}
			else if (parameter is int)
			{
				msg.Write(TYPE_INT);
				msg.Write((int)parameter);
			}
			else if (parameter is float)
			{
				msg.Write(TYPE_FLOAT);
				msg.Write((float)parameter);
			}
			else if (parameter is string)
			{
				msg.Write(TYPE_STRING);
				msg.Write((string)parameter);
			}
			else if (parameter is bool)
			{
				msg.Write(TYPE_BOOL);
				// A bool travels as a byte, 1 or 0, so the parameters {5, true} become TYPE_INT,
				// 5, TYPE_BOOL, 1.
				msg.Write((byte)((bool)parameter ? 1 : 0));
			}
			else
				throw new ArgumentException("A net message cannot carry a " + parameter.GetType().Name);
		}
	}

	/// <summary>
	/// The parameters left in the message, in the order written.
	/// </summary>
	public static object[] GetParameterObjectArray(ref BluetoothMessage msg)
	{
		List<object> listParameters = new List<object>();
		// Reads a tag and then its value until the message is empty. An unknown tag throws, and
		// the values read so far are lost with it.
		while (msg.HasMore)
		{
			switch (msg.ReadByte())
			{
				case TYPE_BYTE:
					listParameters.Add(msg.ReadByte());
					break;
				case TYPE_INT:
					listParameters.Add(msg.ReadInt32());
					break;
				case TYPE_FLOAT:
					listParameters.Add(msg.ReadFloat());
					break;
				case TYPE_STRING:
					listParameters.Add(msg.ReadString());
					break;
				case TYPE_BOOL:
					listParameters.Add(msg.ReadByte() == 1);
					break;
				default:
					throw new FormatException("Unknown parameter type in a net message");
			}
		}
		return listParameters.ToArray();
	}
}
