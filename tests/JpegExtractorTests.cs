/*
 * Tests run JpegExtractor.Main on hex text written to an XML file in a temporary directory, then
 * check the decoded output bytes, that a non-jpeg root writes no file, and that no arguments
 * prints usage.
 */
using System.IO;
using Xunit;

public class JpegExtractorTests
{
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own directory.
	/// </summary>
	private readonly string dir = Directory.CreateTempSubdirectory().FullName;

	private string Run(string xml)
	{
		string xmlFile = Path.Combine(dir, "a.xml");
		string jpegFile = Path.Combine(dir, "a.jpg");
		File.WriteAllText(xmlFile, xml);
		JpegExtractor.Main(new[] { xmlFile, jpegFile });
		return jpegFile;
	}

	[Fact]
	public void WritesTheDecodedBytes()
	{
		// The line break between the hex pairs is expected to be skipped, giving exactly four
		// bytes.
		string jpegFile = Run("<jpeg Size=\"4\">FFD8\nFFD9</jpeg>");
		Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, File.ReadAllBytes(jpegFile));
	}

	[Fact]
	public void OtherRootWritesNothing()
	{
		Assert.False(File.Exists(Run("<png Size=\"4\">FFD8FFD9</png>")));
	}

	[Fact]
	public void MissingArgumentPrintsUsage()
	{
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		JpegExtractor.Main(new string[0]);
		Assert.StartsWith("Usage: jpegextractor xmlfile jpegfile", output.ToString());
	}
}
