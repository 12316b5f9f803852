// Replacement of the web service's pinyin and Wubi tables: reads Debian's Rime dictionaries (character, tab, code).
using System.Collections.Generic;
using System.IO;

namespace QuadeTra.CommonWeb
{
    internal static class RimeTable
    {
        private const string Folder = "/usr/share/rime-data/";
        private static readonly object Sync = new object();
        private static Dictionary<char, char> pinyin;
        private static Dictionary<char, char> wubi;

        /// <summary>Each character's most frequent reading's first letter, upper case.</summary>
        public static Dictionary<char, char> Pinyin
        {
            get { lock (Sync) { return pinyin ?? (pinyin = Load("pinyin_simp.dict.yaml")); } }
        }

        /// <summary>Each character's Wubi 86 code's first letter, upper case.</summary>
        public static Dictionary<char, char> Wubi
        {
            get { lock (Sync) { return wubi ?? (wubi = Load("wubi86.dict.yaml")); } }
        }

        private static Dictionary<char, char> Load(string file)
        {
            Dictionary<char, char> initials = new Dictionary<char, char>();
            Dictionary<char, long> weights = new Dictionary<char, long>();
            bool inBody = false;
            foreach (string line in File.ReadLines(Folder + file))
            {
                if (!inBody)
                {
                    inBody = line == "...";
                    continue;
                }
                string[] columns = line.Split('\t');
                if (columns.Length < 2 || columns[0].Length != 1 || columns[1].Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                long weight = 0;
                if (columns.Length > 2)
                {
                    long.TryParse(columns[2], out weight);
                }
                char c = columns[0][0];
                long known;
                if (!weights.TryGetValue(c, out known) || weight > known)
                {
                    weights[c] = weight;
                    initials[c] = char.ToUpperInvariant(columns[1][0]);
                }
            }
            return initials;
        }
    }
}
