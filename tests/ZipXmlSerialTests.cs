/*
 * Checks with xUnit that an object packed by Zip comes back with every field intact and that the
 * packed bytes start with the bzip2 header. It also checks that BZip shrinks and restores raw
 * bytes, and that xmlSerial writes one element per property under a root named after the class.
 * Every public method of the three classes must refuse null with ArgumentNullException, and
 * unpacking bytes that are not bzip2 must throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;
using ZipXmlSerial;

public class Sample
{
    public string Name { get; set; }
    public int Count { get; set; }
}

public class ZipXmlSerialTests
{
    [Fact]
    public void ZipRoundTripKeepsEveryField()
    {
        // Mixing non-ASCII text with XML special characters and quotes makes the round trip prove
        // that both encoding and escaping survive.
        Sample sample = new Sample { Name = "Grüße 你好 <a & b> \"q\"", Count = 42 };
        byte[] packed = new Zip().Compress(sample);
        // "BZh" is the bzip2 stream signature.
        Assert.Equal("BZh", Encoding.ASCII.GetString(packed, 0, 3));
        Sample back = Assert.IsType<Sample>(new Zip().DeCompress(packed, typeof(Sample)));
        Assert.Equal(sample.Name, back.Name);
        Assert.Equal(sample.Count, back.Count);
    }

    [Fact]
    public void BZipShrinksRepetitiveBytesAndRestoresThem()
    {
        // Ten thousand identical bytes are highly compressible, so the packed result must be
        // smaller.
        byte[] input = Enumerable.Repeat((byte)'z', 10000).ToArray();
        byte[] packed = new BZip().BZipCompress(input);
        Assert.True(packed.Length < input.Length);
        Assert.Equal(input, new BZip().BZipDeCompress(packed));
    }

    [Fact]
    public void XmlSerialWritesTheObjectAsXmlAndReadsItBack()
    {
        xmlSerial xs = new xmlSerial();
        byte[] xml = xs.byteXmlSerializer(new Sample { Name = "<x>", Count = 7 });
        // The document loads only if "<x>" was escaped, and reading the element back as a string
        // unescapes it.
        XElement root = XDocument.Load(new MemoryStream(xml)).Root;
        Assert.Equal("Sample", root.Name.LocalName);
        Assert.Equal("<x>", (string)root.Element("Name"));
        Assert.Equal(7, (int)root.Element("Count"));
        Sample back = (Sample)xs.objXmlDeserialize(xml, typeof(Sample));
        Assert.Equal("<x>", back.Name);
    }

    [Fact]
    public void NullInputIsRefused()
    {
        Assert.Throws<ArgumentNullException>(() => new Zip().Compress(null));
        Assert.Throws<ArgumentNullException>(() => new Zip().DeCompress(null, typeof(Sample)));
        Assert.Throws<ArgumentNullException>(() => new BZip().BZipCompress(null));
        Assert.Throws<ArgumentNullException>(() => new BZip().BZipDeCompress(null));
        Assert.Throws<ArgumentNullException>(() => new xmlSerial().byteXmlSerializer(null));
        Assert.Throws<ArgumentNullException>(() => new xmlSerial().objXmlDeserialize(null, typeof(Sample)));
    }

    [Fact]
    public void DeCompressOfBytesThatAreNotBZip2Throws()
    {
        // ThrowsAny accepts any exception type.
        Assert.ThrowsAny<Exception>(() => new Zip().DeCompress(Encoding.ASCII.GetBytes("not bzip2 at all"), typeof(Sample)));
    }
}
