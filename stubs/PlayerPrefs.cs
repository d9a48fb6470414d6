// Replacement for PreviewLabs.PlayerPrefs, from its callers: ints that Flush writes to a file and the first use reads.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs;

public static class PlayerPrefs {
	const string file = "PlayerPrefs.txt";
	static Dictionary<string, int> values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
	public static void SetInt(string key, int value) => values[key] = value;
	public static int GetInt(string key) => values.GetValueOrDefault(key);
	public static void Flush() => File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
}
