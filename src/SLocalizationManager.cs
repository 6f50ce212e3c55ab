/*
 * Reads the file once, at the first lookup; an unknown key is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

// the localized texts, from Localization.txt (key=value lines)
public class SLocalizationManager
{
	static Dictionary<string, string> values;

	public static string GetValue(string key)
	{
		if (values == null)
		{
			values = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.txt")))
			{
				int eq = line.IndexOf('=');
				// "a=b=c" maps a to "b=c"; lines without '=', or starting with it, are skipped.
				if (eq > 0)
					values[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}
		string value;
		return values.TryGetValue(key, out value) ? value : key;
	}
}
