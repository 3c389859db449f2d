using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Jalvevan.ResultHash;
using Xunit;

public class ObfuscatorTests
{
    // Undoes the running XOR (the upload format) and the gzip, to check what encode produced.
    internal static string Decode(string seed, string encoded)
    {
        byte[] data = Convert.FromBase64String(encoded);
        byte[] plain = new byte[data.Length];
        byte previous = 0;
        for (int i = 0; i < data.Length; i++)
        {
            // The seed is hex with two characters per key byte, so "a1b2c3" gives 0xA1, 0xB2 and
            // 0xC3 for bytes 0 to 2; from byte 3 on, only the previous cipher byte is XORed in.
            byte s = i < seed.Length / 2 ? Convert.ToByte(seed.Substring(i * 2, 2), 16) : (byte)0;
            plain[i] = (byte)(data[i] ^ previous ^ s);
            previous = data[i];
        }
        // Byte 9 of a gzip header is its operating-system field, and encode must leave it at 3.
        Assert.Equal(3, plain[9]);
        using (var gzip = new GZipStream(new MemoryStream(plain), CompressionMode.Decompress))
        using (var reader = new StreamReader(gzip, Encoding.UTF8))
            return reader.ReadToEnd();
    }

    [Fact]
    public void EncodeIsGzipXoredWithTheSeedInBase64()
    {
        var json = "{\"download\":12345}";
        var encoded = new Obfuscator().encode("a1b2c3", Encoding.UTF8.GetBytes(json));
        Assert.Equal(json, Decode("a1b2c3", encoded));
        Assert.NotEqual(encoded, new Obfuscator().encode("a1b2c4", Encoding.UTF8.GetBytes(json)));
    }

    [Fact]
    public void OddLengthSeedIsRefused()
    {
        // Assert.Throws matches the exact type, so encode must throw a plain Exception here, not a
        // subclass of it.
        Assert.Throws<Exception>(() => new Obfuscator().encode("abc", new byte[] { 1 }));
    }
}
