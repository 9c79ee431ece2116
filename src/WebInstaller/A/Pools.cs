using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace A
{
    /// <summary>
    ///     Decoder of the constant pool (embedded resource "imRegister%", A\ConstantPool.txt) that ConstantPool reads.
    ///     The text holds one "offset value" line per offset ('#' starts a comment, blank lines are ignored);
    ///     the result is a byte array with each value stored as a little-endian Int32 at its offset.
    /// </summary>
    internal static class ConstantPoolDecoder
    {
        internal static byte[] Decode(long key, Stream stream)
        {
	        // key: unused; the plain-text pool needs none.
	        if (stream == null)
	        {
		        throw new InvalidOperationException("The constant pool resource \"imRegister%\" (A\\ConstantPool.txt) is not embedded in " + typeof(ConstantPoolDecoder).Assembly.GetName().Name + ".");
	        }

	        Dictionary<int, int> values = new Dictionary<int, int>();
	        int highest = 0;
	        int lineNumber = 0;

	        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
	        {
		        string line;
		        while ((line = reader.ReadLine()) != null)
		        {
			        lineNumber++;
			        int comment = line.IndexOf('#');
			        if (comment >= 0)
			        {
				        line = line.Substring(0, comment);
			        }

			        line = line.Trim();
			        if (line.Length == 0)
			        {
				        continue;
			        }

			        string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			        int offset;
			        int value;
			        if (parts.Length != 2
			            || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out offset)
			            || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
			            || offset < 0)
			        {
				        throw new FormatException("Constant pool line " + lineNumber + " is not \"offset value\": " + line);
			        }

			        if (values.ContainsKey(offset))
			        {
				        throw new FormatException("Constant pool line " + lineNumber + ": offset " + offset + " is given twice.");
			        }

			        values.Add(offset, value);
			        if (offset > highest)
			        {
				        highest = offset;
			        }
		        }
	        }

	        byte[] pool = new byte[highest + 8];
	        foreach (KeyValuePair<int, int> entry in values)
	        {
		        int value = entry.Value;
		        pool[entry.Key] = (byte)value;
		        pool[entry.Key + 1] = (byte)(value >> 8);
		        pool[entry.Key + 2] = (byte)(value >> 16);
		        pool[entry.Key + 3] = (byte)(value >> 24);
	        }

	        return pool;
        }
    }

    /// <summary>
    ///     The string pool (embedded resource "A.StringPool.txt"): one "offset&lt;TAB&gt;text" line per offset.
    ///     It is loaded by Pools.Initialize() at start-up, or on the first Get() call.
    /// </summary>
    internal static class StringPool
    {
        private const string ResourceName = "A.StringPool.txt";

        private static readonly Dictionary<int, string> texts = Load();

        internal static string Get(int offset)
        {
	        string text;
	        if (texts.TryGetValue(offset, out text))
	        {
		        return text;
	        }

	        throw new KeyNotFoundException("The string pool (" + ResourceName + ") has no text for offset " + offset.ToString(CultureInfo.InvariantCulture) + ".");
        }

        internal static Dictionary<int, string> GetAll()
        {
	        return texts;
        }

        private static Dictionary<int, string> Load()
        {
	        using (Stream stream = typeof(StringPool).Assembly.GetManifestResourceStream(ResourceName))
	        {
		        if (stream == null)
		        {
			        throw new InvalidOperationException("The string pool resource \"" + ResourceName + "\" is not embedded in " + typeof(StringPool).Assembly.GetName().Name + ".");
		        }

		        return Parse(stream);
	        }
        }

        internal static Dictionary<int, string> Parse(Stream stream)
        {
	        Dictionary<int, string> pool = new Dictionary<int, string>();
	        int lineNumber = 0;

	        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
	        {
		        string line;
		        while ((line = reader.ReadLine()) != null)
		        {
			        lineNumber++;
			        if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
			        {
				        continue;
			        }

			        int tab = line.IndexOf('\t');
			        int offset;
			        if (tab < 0 || !int.TryParse(line.Substring(0, tab).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out offset))
			        {
				        throw new FormatException("String pool line " + lineNumber + " is not \"offset<TAB>text\": " + line);
			        }

			        if (pool.ContainsKey(offset))
			        {
				        throw new FormatException("String pool line " + lineNumber + ": offset " + offset + " is given twice.");
			        }

			        pool.Add(offset, line.Substring(tab + 1));
		        }
	        }

	        return pool;
        }
    }

    /// <summary>
    ///     Start-up initialisation of the pools (Program.Main calls Initialize first).
    /// </summary>
    internal static class Pools
    {
        internal static void Initialize()
        {
	        StringPool.GetAll();
        }
    }
}
