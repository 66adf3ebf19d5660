/*
 * Round-trips a Save through BinaryFileUtil and XMLFileUtil in a temp file, and checks that each
 * gives null for a missing file or one it cannot read.
 */
using System;
using System.IO;
using Xunit;

public class FileUtilTests {
	[Serializable]
	public class Save {
		public int level;
		public string name;
	}

	/// <summary>
	/// GetTempFileName creates the file at once; each test gets its own, because xUnit builds a new
	/// instance per test.
	/// </summary>
	readonly string file = Path.GetTempFileName();

	[Fact]
	public void BinaryFileRoundTripsAndAMissingOrBrokenFileGivesDefault() {
		Assert.True(BinaryFileUtil.WriteToFile<Save>(file, new Save { level = 3, name = "hex" }));
		Save read = BinaryFileUtil.ReadFromFile<Save>(file);
		Assert.Equal(3, read.level);
		Assert.Equal("hex", read.name);

		File.WriteAllText(file, "not a save");
		Assert.Null(BinaryFileUtil.ReadFromFile<Save>(file));
		File.Delete(file);
		Assert.Null(BinaryFileUtil.ReadFromFile<Save>(file));
	}

	[Fact]
	public void XmlFileRoundTripsALineBreakAndIsReadWholeAndDeleted() {
		// The line break in name must come back unchanged after the write and read.
		Assert.True(XMLFileUtil.WriteToFile<Save>(file, new Save { level = 7, name = "two\nlines" }));
		Save read = XMLFileUtil.ReadFromFile<Save>(file);
		Assert.Equal(7, read.level);
		Assert.Equal("two\nlines", read.name);
		Assert.Contains("<level>7</level>", XMLFileUtil.ReadWholeStringFromFile(file));
		// Writing a null object is refused with false.
		Assert.False(XMLFileUtil.WriteToFile<Save>(file, null));

		XMLFileUtil.DeleteFile(file);
		Assert.False(File.Exists(file));
		Assert.Null(XMLFileUtil.ReadFromFile<Save>(file));
		Assert.Null(XMLFileUtil.ReadWholeStringFromFile(file));
	}
}
