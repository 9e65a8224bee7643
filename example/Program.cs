using System;
using ZipXmlSerial;

// Packs the words given on the command line and unpacks them again.
Zip zip = new Zip();
byte[] packed = zip.Compress(new Note { Words = args });
Console.WriteLine($"packed: {packed.Length} bytes");
// DeCompress returns object; the cast relies on passing the packed type.
Note back = (Note)zip.DeCompress(packed, typeof(Note));
Console.WriteLine("unpacked: " + string.Join(" ", back.Words));

public class Note
{
    public string[] Words { get; set; }
}
