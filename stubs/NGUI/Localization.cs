// Stands in for NGUI's Localization: the key/text table read from Resources/Localization.csv.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public static class Localization
{
	// header row: KEY, then one column per language name
	static string[] mLanguages;
	static Dictionary<string, string[]> mDictionary;
	static string mLanguage = "繁中";

	/// <summary>Name of the column Get reads from.</summary>
	public static string language
	{
		get { return mLanguage; }
		set { mLanguage = value; }
	}

	/// <summary>Text of the key in the current language, or the key itself when it has none.</summary>
	public static string Get(string key)
	{
		if (key == null) return null;
		Load();
		int col = Array.IndexOf(mLanguages, mLanguage);
		string[] row;
		if (col < 0 || !mDictionary.TryGetValue(key, out row) || col >= row.Length || row[col].Length == 0) return key;
		return row[col];
	}

	static void Load()
	{
		if (mDictionary != null) return;
		mDictionary = new Dictionary<string, string[]>();
		mLanguages = new string[0];
		string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.csv");
		if (!File.Exists(path)) return;
		List<List<string>> rows = ParseCsv(File.ReadAllText(path));
		if (rows.Count == 0) return;
		mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
		for (int i = 1; i < rows.Count; i++)
		{
			List<string> r = rows[i];
			if (r.Count < 2 || r[0].Length == 0) continue;
			mDictionary[r[0]] = r.GetRange(1, r.Count - 1).ConvertAll(s => s.Replace("\\n", "\n")).ToArray();
		}
	}

	// RFC-4180 style: quoted fields may hold commas, "" quotes and line breaks
	static List<List<string>> ParseCsv(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c != '"') field.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
			else if (c == '\r') { }
			else if (c == '\n')
			{
				row.Add(field.ToString()); field.Clear();
				rows.Add(row); row = new List<string>();
			}
			else field.Append(c);
		}
		if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); rows.Add(row); }
		return rows;
	}
}
