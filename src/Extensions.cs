/*
 * Converts strings and ints to bytes and joins arrays; Concat of [1] and [2,3] returns a new
 * [1,2,3].
 */
using System;
using System.Text;

public static class Extensions
{
	public static byte[] ToBytes(this string s)
	{
		return Encoding.UTF8.GetBytes(s);
	}

	public static byte[] ToBytes(this int i)
	{
		return BitConverter.GetBytes(i);
	}

	public static int ToInt(this string s)
	{
		// int.Parse throws on text that is not a number.
		return int.Parse(s);
	}

	public static byte[] Concat(this byte[] a, byte[] b)
	{
		byte[] both = new byte[a.Length + b.Length];
		a.CopyTo(both, 0);
		b.CopyTo(both, a.Length);
		return both;
	}
}
