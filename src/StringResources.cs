/*
 * Loads its own embedded byte blob the same way ResourceData does and returns strings stored in it
 * at byte offsets.
 */
using System;

namespace App
{
    internal sealed class StringResources
    {
        internal static readonly byte[] Payload;

        static StringResources()
        {
            if (Payload == null)
            {
                String s = "WW91VHViZVBsYXlsaXN0Q3JlYXRvciQ=";
                Byte[] bs = System.Convert.FromBase64String(s);
                s = System.Text.Encoding.UTF8.GetString(bs, 0, bs.Length);
                var s0 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
                Payload = ResourceReader.Load(97, s0);
            }
        }

        /// <summary>
        /// Reads the same one-, two- or four-byte length prefix as ResourceData.CopySegment. The
        /// length counts bytes of UTF-16 little-endian text, so a prefix of 0x0A reads ten bytes,
        /// or five characters. A length below one returns an empty string.
        /// </summary>
        internal static String ReadString(Int32 index)
        {
            Int32 length = 0;
            if ((Payload[index] & 0x80) == 0)
            {
                length = Payload[index];
                index++;
            }
            else if ((Payload[index] & 0x40) == 0)
            {
                length = (Payload[index] & ~0x80) << 8;
                length |= Payload[index + 1];
                index += 2;
            }
            else
            {
                length = (Payload[index] & ~0xC0) << 24;
                length |= Payload[index + 1] << 16;
                length |= Payload[index + 2] << 8;
                length |= Payload[index + 3];
                index += 4;
            }
            if (length < 1)
            {
                return string.Empty;
            }
            var s = System.Text.Encoding.Unicode.GetString(Payload, index, length);
            // Interning makes repeated reads of the same offset return one shared string instance.
            return string.Intern(s);
        }
    }
}
