// Stand-in for I2 Localization: a term's English text comes from the terms file that ships with the
// game, Resources/I2Languages.csv (header `Key,English`, one term a line, quoted fields allowed).
// An unknown term logs a warning and shows the term itself.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public static class ScriptLocalization
    {
        private static TextAsset source;
        private static readonly Dictionary<string, string> terms = new Dictionary<string, string>();

        public static string Get(string Term)
        {
            TextAsset file = Resources.Load<TextAsset>("I2Languages");
            if (file != source)
            {
                source = file;
                terms.Clear();
                List<List<string>> rows = file ? Rows(file.text) : new List<List<string>>();
                int english = rows.Count > 0 ? rows[0].IndexOf("English") : -1;
                for (int r = 1; r < rows.Count && english > 0; r++)
                    if (rows[r].Count > english) terms[rows[r][0]] = rows[r][english];
            }
            if (terms.TryGetValue(Term, out string text)) return text;
            Debug.LogWarning("Localization term not found: " + Term);
            return Term;
        }

        // Splits CSV text into rows of fields; a quoted field may hold commas, line breaks and "" for a quote.
        private static List<List<string>> Rows(string csv)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i <= csv.Length; i++)
            {
                char c = i < csv.Length ? csv[i] : '\n';
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < csv.Length && csv[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
                else if (c == '\n') { row.Add(field.ToString()); field.Clear(); if (row.Count > 1 || row[0] != "") rows.Add(row); row = new List<string>(); }
                else if (c != '\r') field.Append(c);
            }
            return rows;
        }
    }
}
