/// <summary>
/// Copies hex-encoded bytes from an XML file into a binary file. CreateOutput reads the whole XML,
/// checks that the root element is named jpeg, sizes a buffer from its Size attribute, decodes the
/// element's BinHex content into it and writes the result; Main supplies both paths and prints
/// usage on any exception.
/// </summary>
class JpegExtractor
{
	public static void Main(string[] args)
	{
		try
		{
			string xmlsource = args[0];
			string jpegFileName = args[1];
			CreateOutput(xmlsource, jpegFileName);
		}
		catch(System.Exception ex)
		{
			System.Console.WriteLine("Usage: jpegextractor xmlfile jpegfile");
			System.Console.WriteLine("Error occurred :" + ex.Message);
		}
	}
	private static void CreateOutput(string filename, string jpegFileName)
	{
		System.IO.StreamReader sr=new System.IO.StreamReader(filename);
		string s=sr.ReadToEnd();
		sr.Close();

		System.IO.StringReader stringReader=new System.IO.StringReader(s);
		System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(stringReader);
		// With no resolver, external resources the document references are not fetched.
		xmlReader.XmlResolver = null;
		xmlReader.Read();
		xmlReader.MoveToContent();
		
		// Any other root name produces no output file.
		if(xmlReader.LocalName=="jpeg")
		{
			int size=System.Convert.ToInt32(xmlReader["Size"].ToString());
			byte[] buff=new byte[size];
			// Each byte takes two hex digits, so Size 3 reads text such as FFD8FF.
			xmlReader.ReadBinHex(buff,0,size);
			
			// FileMode.Create overwrites any existing file.
			System.IO.FileStream fs=new System.IO.FileStream(jpegFileName,System.IO.FileMode.Create); 
			System.IO.BinaryWriter bw=new System.IO.BinaryWriter(fs);
			bw.Write(buff);
			bw.Close();
		}
		xmlReader.Close();
	}
}
