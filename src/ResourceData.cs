/*
 * Holds a byte blob loaded once from an embedded manifest resource and reads typed values from it
 * at byte offsets. Callers pass fixed offsets to get numbers or copy segments, and StringResources
 * loads and length-prefixes its own blob the same way.
 */
using System;

namespace App
{
    internal sealed class ResourceData
    {
        internal static readonly byte[] Payload;
        internal readonly Int32 reserved;

        /// <summary>
        /// Runs once before first use; the resource name is decoded from the Base64 constant, and
        /// ResourceReader.Load turns the resource stream into Payload.
        /// </summary>
        static ResourceData()
        {
            if (Payload == null)
            {
                String s = "WW91VHViZVBsYXlsaXN0Q3JlYXRvciU=";
                Byte[] bs = System.Convert.FromBase64String(s);
                s = System.Text.Encoding.UTF8.GetString(bs, 0, bs.Length);
                var s0 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(s);
                Payload = ResourceReader.Load(97, s0);
            }
        }

        /// <summary>
        /// Reads four bytes starting at index in the machine's byte order; BitConverter throws if
        /// fewer than four bytes remain after index.
        /// </summary>
        internal static Int32 ReadInt32(Int32 index)
        {
            return BitConverter.ToInt32(Payload, index);
        }

        internal static Int64 ReadInt64(Int32 index)
        {
            return BitConverter.ToInt64(Payload, index);
        }

        internal static Single ReadSingle(Int32 index)
        {
            return BitConverter.ToSingle(Payload, index);
        }

        internal static Double ReadDouble(Int32 index)
        {
            return BitConverter.ToDouble(Payload, index);
        }

        /// <summary>
        /// The top bits of the first byte set the prefix size: 0 gives a one-byte count up to 127;
        /// 10 gives a 14-bit count over two bytes, so 0x81 0x02 yields 258; 11 gives a 30-bit count
        /// over four bytes. The count is in bytes and is copied to dst from offset 0, and a zero
        /// count leaves dst untouched.
        /// </summary>
        internal static void CopySegment(Array dst, Int32 index)
        {
            Int32 count = 0;
            if ((Payload[index] & 0x80) == 0)
            {
                count = Payload[index];
                index++;
            }
            else if ((Payload[index] & 0x40) == 0)
            {
                count = (Payload[index] & ~0x80) << 8;
                count |= Payload[index + 1];
                index += 2;
            }
            else
            {
                count = (Payload[index] & ~0xC0) << 24;
                count |= Payload[index + 1] << 16;
                count |= Payload[index + 2] << 8;
                count |= Payload[index + 3];
                index += 4;
            }
            if (count < 1)
            {
                return;
            }
            Buffer.BlockCopy(Payload, index, dst, 0, count);
        }
    }
}
