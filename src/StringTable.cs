/*
 * Holds the program's text as one byte array that the static constructor unmasks in place. Each
 * getter decodes its fixed UTF-8 slice on first use and caches the result in its own slot of
 * CachedStrings. The slices run back to back, with each offset equal to the previous offset plus
 * its count, and the last one ends at 171, the array length.
 */
using System.Text;

internal class StringTable
{
	internal static byte[] EncodedData;

	internal static string[] CachedStrings;

	/// <summary>
	/// Decodes the slice and caches it, so later calls to the same getter return the stored string.
	/// </summary>
	private static string Decode(int index, int offset, int count)
	{
		string text = Encoding.UTF8.GetString(EncodedData, offset, count);
		CachedStrings[index] = text;
		return text;
	}

	public static string GetByteFormat()
	{
		return CachedStrings[0] ?? Decode(0, 0, 2);
	}

	public static string GetBanner()
	{
		return CachedStrings[1] ?? Decode(1, 2, 93);
	}

	public static string GetKey()
	{
		return CachedStrings[2] ?? Decode(2, 95, 14);
	}

	public static string GetPrompt()
	{
		return CachedStrings[3] ?? Decode(3, 109, 16);
	}

	public static string GetEndWord()
	{
		return CachedStrings[4] ?? Decode(4, 125, 4);
	}

	public static string GetPrefix()
	{
		return CachedStrings[5] ?? Decode(5, 129, 5);
	}

	public static string GetSuccessMessage()
	{
		return CachedStrings[6] ?? Decode(6, 134, 17);
	}

	public static string GetFailureMessage()
	{
		return CachedStrings[7] ?? Decode(7, 151, 9);
	}

	public static string GetHashMessageFormat()
	{
		return CachedStrings[8] ?? Decode(8, 160, 11);
	}

	static StringTable()
	{
		CachedStrings = new string[9];
		EncodedData = new byte[171]
		{
			242, 153, 252, 193, 199, 220, 140, 196, 209, 131,
			211, 204, 199, 203, 200, 133, 202, 201, 215, 222,
			204, 222, 209, 147, 184, 155, 214, 222, 196, 218,
			213, 193, 176, 171, 238, 229, 239, 232, 247, 203,
			206, 194, 199, 222, 207, 201, 219, 215, 219, 204,
			199, 205, 219, 199, 200, 224, 178, 231, 255, 177,
			245, 255, 241, 246, 129, 203, 142, 133, 143, 136,
			192, 205, 141, 151, 136, 132, 148, 199, 144, 138,
			218, 156, 157, 141, 222, 151, 157, 142, 154, 211,
			163, 185, 183, 198, 221, 166, 171, 146, 151, 186,
			254, 162, 137, 146, 182, 139, 241, 175, 129, 130,
			170, 177, 191, 169, 248, 184, 176, 166, 168, 181,
			187, 189, 183, 235, 246, 178, 172, 188, 94, 77,
			68, 72, 73, 84, 105, 85, 67, 64, 84, 77,
			95, 6, 4, 102, 85, 85, 95, 75, 95, 75,
			18, 105, 64, 74, 16, 92, 89, 69, 81, 27,
			89, 67, 73, 59, 59, 57, 54, 45, 121, 51,
			125
		};
		for (int i = 0; i < EncodedData.Length; i++)
		{
			// The mask changes with position: 0xAA at index 0, 0xAB at index 1. The index never
			// exceeds 170, so it fits in one byte. A static constructor runs once, before any
			// getter reads the array.
			EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 0xAA);
		}
	}
}
