/*
 * Produces a salted SHA-256 digest. The salt from Salter is appended to the input, the UTF-8 bytes
 * are hashed, and the 32-byte result is written as 64 uppercase hex characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;

namespace Jalvevan.ResultHash {
	public class Digester {
		Salter salter;

		public Digester(Salter salter) {
			this.salter = salter;
		}

		public string Hash(String dataString) {
			String salt = salter.getValue();
			byte[] dataBytes = Encoding.UTF8.GetBytes(dataString + salt);
			
			SHA256 sha = new SHA256Managed();
			byte[] resBytes = sha.ComputeHash(dataBytes);
			sha.Dispose();

			StringBuilder hex = new StringBuilder(resBytes.Length * 2);
			foreach (byte b in resBytes) {
				// Hex formatting of a negative sbyte uses its 8-bit two's-complement form, so each
				// byte still yields exactly two digits; 0xAB gives "AB".
				hex.Append(string.Format(new CultureInfo("en-US"), "{0:x2}", (sbyte )b).ToUpper());
			}
			return hex.ToString();
		}
	}
}
