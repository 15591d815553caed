/*
 * Runs a console loop that reads lines until end of input or a stop word from StringTable. A line
 * that starts with a set prefix is XORed with a repeating key and compared ordinally against a
 * stored 28-byte string, printing success or failure. Any other line gets its SHA-1 digest printed
 * in hex.
 */
using System.Security.Cryptography;
using System.Text;
using System;

namespace PasswordCheck
{
	internal class PasswordChecker
	{
		public static string XorEncrypt(string key, string text)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				// The key repeats by position: with a 3-char key, i = 5 uses key[2]. An empty key
				// makes i % 0 throw DivideByZeroException.
				stringBuilder.Append((char)(text[i] ^ key[i % key.Length]));
			}
			return stringBuilder.ToString();
		}

		public static byte[] Sha1Hash(string text)
		{
			using (HashAlgorithm hashAlgorithm = SHA1.Create())
			{
				return hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(text));
			}
		}

		public static string Sha1Hex(string text)
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (byte b in Sha1Hash(text))
			{
				// Each digest byte is formatted with a format string from StringTable, so the
				// shape of the hex output depends on that entry.
				stringBuilder.Append(b.ToString(StringTable.GetByteFormat()));
			}
			return stringBuilder.ToString();
		}

		private static void Main(string[] args)
		{
			Console.WriteLine(StringTable.GetBanner());
			string key = StringTable.GetKey();
			byte[] encryptedFlag = new byte[28] {
				53, 13, 56, 56, 8, 116, 93, 43, 11, 43,
				0, 5, 24, 116, 12, 21, 17, 110, 29, 119,
				50, 49, 111, 43, 59, 6, 23, 58
			};
			while (true)
			{
				Console.Write(StringTable.GetPrompt());
				string text = Console.ReadLine();
				// ReadLine returns null at end of input, so closing stdin also ends the loop.
				if (text == null || string.CompareOrdinal(text, StringTable.GetEndWord()) == 0)
				{
					break;
				}
				if (text.StartsWith(StringTable.GetPrefix(), StringComparison.Ordinal))
				{
					// XOR keeps the length, and each of the 28 bytes is below 128, so ASCII gives
					// 28 chars. Only a 28-char input can match.
					if (string.CompareOrdinal(XorEncrypt(key, text), Encoding.ASCII.GetString(encryptedFlag)) == 0)
					{
						Console.WriteLine(StringTable.GetSuccessMessage());
					}
					else
					{
						Console.WriteLine(StringTable.GetFailureMessage());
					}
				}
				else
				{
					Console.WriteLine(StringTable.GetHashMessageFormat(), Sha1Hex(text));
				}
			}
		}
	}
}
