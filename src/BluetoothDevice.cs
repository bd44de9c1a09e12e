/// <summary>
/// A device as the Bluetooth plugin describes it: "name,address".
/// </summary>
public class BluetoothDevice
{
	public string name;
	public string address;

	public BluetoothDevice(string deviceInfoString)
	{
		int iComma = deviceInfoString.IndexOf(',');
		name = (iComma < 0) ? deviceInfoString : deviceInfoString.Substring(0, iComma);
		address = (iComma < 0) ? string.Empty : deviceInfoString.Substring(iComma + 1);
	}
}
