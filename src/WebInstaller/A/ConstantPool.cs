using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
    internal sealed class ConstantPool
    {
        internal static readonly byte[] bytes;

        internal readonly int ec;

        static ConstantPool()
        {
	        if (bytes == null)
	        {
		        string resourceName = "aW1SZWdpc3RlciU=";
		        byte[] nameBytes = Convert.FromBase64String(resourceName);
		        resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
		        Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
		        bytes = ConstantPoolDecoder.Decode(97L, stream);
	        }
        }

        internal static int GetInt32(int offset)
        {
	        return BitConverter.ToInt32(bytes, offset);
        }

        internal static long GetInt64(int offset)
        {
	        return BitConverter.ToInt64(bytes, offset);
        }

        internal static float GetSingle(int offset)
        {
	        return BitConverter.ToSingle(bytes, offset);
        }

        internal static double GetDouble(int offset)
        {
	        return BitConverter.ToDouble(bytes, offset);
        }

        internal static void ReadBlock(Array target, int offset)
        {
	        int length = 0;
	        if ((bytes[offset] & 128) == 0)
	        {
		        length = bytes[offset];
		        offset++;
	        }
	        else
	        {
		        if ((bytes[offset] & 64) == 0)
		        {
			        length = (bytes[offset] & ~128) << 8;
			        length |= bytes[offset + 1];
			        offset += 2;
		        }
		        else
		        {
			        length = (bytes[offset] & ~192) << 24;
			        length |= bytes[offset + 1] << 16;
			        length |= bytes[offset + 2] << 8;
			        length |= bytes[offset + 3];
			        offset += 4;
		        }
	        }
	        if (length < 1)
	        {
		        return;
	        }
	        Buffer.BlockCopy(bytes, offset, target, 0, length);
        }
    }
}
