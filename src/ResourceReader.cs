using System;
using System.IO;

namespace App
{
    internal static class ResourceReader
    {
        /// <summary>
        /// The hidden resource data and the way it is read are not part of this source, so this
        /// decodes nothing and always throws.
        /// </summary>
        internal static byte[] Load(int key, Stream stream)
        {
            throw new NotSupportedException("The hidden resource data is not part of this source.");
        }
    }
}
