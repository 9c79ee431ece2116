using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
    internal sealed class VS
    {
        internal static readonly byte[] eb;

        internal readonly int ec;

        static VS()
        {
	        if (eb == null)
	        {
		        string resourceName = "aW1SZWdpc3RlciU=";
		        byte[] nameBytes = Convert.FromBase64String(resourceName);
		        resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
		        Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
		        eb = GS.G(97L, stream);
	        }
        }

        internal static int G(int offset)
        {
	        return BitConverter.ToInt32(eb, offset);
        }

        internal static long amm(int offset)
        {
	        return BitConverter.ToInt64(eb, offset);
        }

        internal static float amn(int offset)
        {
	        return BitConverter.ToSingle(eb, offset);
        }

        internal static double amo(int offset)
        {
	        return BitConverter.ToDouble(eb, offset);
        }

        internal static void G(Array target, int offset)
        {
	        int length = 0;
	        if ((eb[offset] & 128) == 0)
	        {
		        length = eb[offset];
		        offset++;
	        }
	        else
	        {
		        if ((eb[offset] & 64) == 0)
		        {
			        length = (eb[offset] & ~128) << 8;
			        length |= eb[offset + 1];
			        offset += 2;
		        }
		        else
		        {
			        length = (eb[offset] & ~192) << 24;
			        length |= eb[offset + 1] << 16;
			        length |= eb[offset + 2] << 8;
			        length |= eb[offset + 3];
			        offset += 4;
		        }
	        }
	        if (length < 1)
	        {
		        return;
	        }
	        Buffer.BlockCopy(eb, offset, target, 0, length);
        }
    }
}
