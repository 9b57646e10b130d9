// Stand-in for Code Stage Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes):
// no registry here serves it. Values are kept as they are, not obscured. ObscuredPrefs keeps its
// keys in a plain text file, one "key=value" a line, so that a restart finds them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt
    {
        int value;
        public static implicit operator ObscuredInt(int v) => new ObscuredInt { value = v };
        public static implicit operator int(ObscuredInt o) => o.value;
        public static ObscuredInt operator ++(ObscuredInt o) => o.value + 1;
        public static ObscuredInt operator --(ObscuredInt o) => o.value - 1;
        public override string ToString() => value.ToString();
    }

    public struct ObscuredLong
    {
        long value;
        public static implicit operator ObscuredLong(long v) => new ObscuredLong { value = v };
        public static implicit operator long(ObscuredLong o) => o.value;
        public static ObscuredLong operator ++(ObscuredLong o) => o.value + 1;
        public override string ToString() => value.ToString();
    }

    public struct ObscuredFloat
    {
        float value;
        public static implicit operator ObscuredFloat(float v) => new ObscuredFloat { value = v };
        public static implicit operator float(ObscuredFloat o) => o.value;
        public override string ToString() => value.ToString();
    }

    public struct ObscuredString
    {
        string value;
        public static implicit operator ObscuredString(string v) => new ObscuredString { value = v };
        public static implicit operator string(ObscuredString o) => o.value ?? "";
        public static bool operator ==(ObscuredString a, ObscuredString b) => (string)a == (string)b;
        public static bool operator !=(ObscuredString a, ObscuredString b) => !(a == b);
        public override bool Equals(object other) => other is ObscuredString o && this == o;
        public override int GetHashCode() => ((string)this).GetHashCode();
        public override string ToString() => this;
    }

    public static class ObscuredPrefs
    {
        static string path = "prefs.txt";
        static Dictionary<string, string> values;

        /// <summary>The prefs file; setting it reads that file at the next access.</summary>
        public static string FilePath
        {
            get => path;
            set { path = value; values = null; }
        }

        /// <summary>
        /// Each line is split at its first '=', so a key that contains '=' reads back under a
        /// shorter name, and a value holding a line break is cut there. The toolkit stores any
        /// string as key or value.
        /// </summary>
        static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
            : new Dictionary<string, string>();

        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
