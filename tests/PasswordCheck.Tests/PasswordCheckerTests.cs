/*
 * Runs the program's entry point as a console session, feeding scripted input and capturing its
 * output, to check the banner and prompt, SHA-1 replies, the failure reply to a wrong flag,
 * leaving on the end word or end of input, and that XorEncrypt undoes itself.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace PasswordCheck.Tests
{
	public class PasswordCheckerTests
	{
		private static string Run(string input)
		{
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				Console.SetIn(new StringReader(input));
				Console.SetOut(output);
				// Invokes the entry point with an empty argument array.
				typeof(PasswordChecker).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				// Restores the console even if the entry point throws.
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
			}
			return output.ToString();
		}

		[Fact]
		public void StartPrintsBannerThenPrompt()
		{
			Assert.StartsWith(StringTable.GetBanner() + Environment.NewLine + StringTable.GetPrompt(), Run("abc\n"));
		}

		[Fact]
		public void LineWithoutPrefixIsAnsweredWithItsSha1()
		{
			string expected = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes("abc")));
			string output = Run("abc\n");
			Assert.Contains(string.Format(StringTable.GetHashMessageFormat(), expected), output);
			// A leading soft hyphen means the line no longer starts with the prefix, so no failure
			// reply appears.
			Assert.DoesNotContain(StringTable.GetFailureMessage(), Run("\u00AD" + StringTable.GetPrefix() + "x}\n"));
		}

		[Fact]
		public void WrongFlagIsAnsweredWithFailure()
		{
			string output = Run(StringTable.GetPrefix() + "wrong}\n");
			Assert.Contains(StringTable.GetFailureMessage(), output);
			Assert.DoesNotContain(StringTable.GetSuccessMessage(), output);
		}

		[Fact]
		public void EndWordAndEndOfInputLeave()
		{
			string start = StringTable.GetBanner() + Environment.NewLine + StringTable.GetPrompt();
			Assert.Equal(start, Run(StringTable.GetEndWord() + "\nabc\n"));
			// With a soft hyphen appended, the line no longer matches the end word, so the session
			// continues.
			Assert.NotEqual(start, Run(StringTable.GetEndWord() + "\u00AD\nabc\n"));
			Assert.EndsWith(StringTable.GetPrompt(), Run("abc\n"));
		}

		[Fact]
		public void XorEncryptTwiceGivesBackInputAndKeyRepeats()
		{
			string text = "longer than the key";
			string once = PasswordChecker.XorEncrypt("key", text);
			Assert.Equal(text, PasswordChecker.XorEncrypt("key", once));
			// Index 4 uses key character 4 % 3 = 1, which is 'e'.
			Assert.Equal((char)(text[4] ^ 'e'), once[4]);
		}
	}
}
