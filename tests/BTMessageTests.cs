using UnityEngine;
using Xunit;

public class BTMessageTests : Fresh
{
	[Fact]
	public void MessageReadsBackWhatWasWrittenInOrder()
	{
		BluetoothMessage written = new BluetoothMessage();
		written.Write((byte)7);
		written.Write("héllo");
		written.Write(-42);
		written.Write(2.5f);
		// The string takes four bytes ahead of its six UTF-8 bytes, with é taking two.
		Assert.Equal(1 + 4 + 6 + 4 + 4, written.Data.Length);
		BluetoothMessage read = new BluetoothMessage(written.Data);
		Assert.Equal(7, read.ReadByte());
		Assert.Equal("héllo", read.ReadString());
		Assert.Equal(-42, read.ReadInt32());
		Assert.Equal(2.5f, read.ReadFloat());
	}

	[Fact]
	public void ScreenAddsAStringAndAnIntAndReadsThemBack()
	{
		Place<BTMessageTest>("bttest");
		Engine.Frame();
		GUI.Type(1, "robot");
		GUI.Press("Add to message", 1);
		Engine.Frame();
		GUI.Type(3, "1234");
		Engine.Frame();
		GUI.Press("Add to message", 3);
		Engine.Frame();
		string log = Logged(() => { GUI.Press("Read String"); Engine.Frame(); GUI.Press("Read Int"); Engine.Frame(); });
		Assert.Equal(new[] { "robot", "1234" }, log.Trim().Split('\n'));
		GUI.Press("Preview Data Buffer");
		// 1234 is 0x04D2, so byte 9 holds its low byte 0xD2 = 210. The int follows the nine bytes
		// of "robot" (four plus five) and is written low byte first.
		Assert.Contains("Byte 9 = 210", Logged(Engine.Frame));
	}
}
