/// <summary>
/// The role a device wants once its Bluetooth adapter is on.
/// </summary>
public enum BluetoothMultiplayerMode
{
	None,
	Server,
	Client
}
