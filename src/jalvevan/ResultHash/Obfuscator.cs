/*
 * Encodes a byte array as text. The data is gzip-compressed, a hex seed is turned into key bytes,
 * each byte is chained with a running XOR value, and the result is Base64-encoded.
 */
using System;
using System.IO;
using System.IO.Compression;
using Jalvevan.ResultHash;

namespace Jalvevan.ResultHash {
	public class Obfuscator {
		public String encode(String seed, byte[] data)
		{
            MemoryStream compressStream = new MemoryStream();
            // The gzip stream must be disposed before the buffer is read, because disposal writes
            // the remaining compressed data and trailer. MemoryStream.ToArray still works after
            // the stream is closed.
            using (GZipStream stream = new GZipStream(compressStream, CompressionMode.Compress))
                stream.Write(data, 0, data.Length);
            byte[] seedBytes = hexStringToByteArray(seed);
			byte[] encoded = xorEncode(compressStream,seedBytes);
			return Convert.ToBase64String( encoded);
		}
			
		byte[] xorEncode(MemoryStream input, byte[] seed) {
			int seedIndex = 0;
			byte running = 0;
			byte[] data = input.ToArray();
            // Bytes 8 and 9 lie in gzip's fixed ten-byte header; setting them makes those bytes
            // identical whatever the compressor wrote.
            data[8] = 0;
            data[9] = 3;
            // The running value carries every earlier byte, so changing one input byte changes
            // every output byte after it.
            for (var i = 0; i < data.Length; i++) {
				// Seed bytes are mixed in only for the first seed.Length positions. For the loop
				// alone, seed {1,2} and data {5,6,7} give 1^5=4, 4^2^6=0 and 0^7=7, so the output
				// is {4,0,7}.
				if ( seedIndex < seed.Length ) {
					running ^= seed[seedIndex++];
				}
				running ^= data[i];
				data[i] = running;
			}

			return data;
		}


		/// <summary>
		/// Each pair of hex digits becomes one byte, high digit first, so "1aF0" gives {0x1A,
		/// 0xF0}. An odd length throws, and a non-hex character makes Convert.ToInt32 throw.
		/// </summary>
		byte[] hexStringToByteArray(String s) {
			int len = s.Length;
            if (len % 2 != 0) {
                throw new Exception("Cannot convert to byte array length=" + s.Length);
            }
			byte[] data = new byte[len / 2];
			for (int i = 0; i < len; i += 2) {
				data[i / 2] = (byte )((Convert.ToInt32(s[i].ToString(), 16) << 4)
									  + Convert.ToInt32(s[i + 1].ToString(), 16));
			}
			return data;
		}
	}
}
