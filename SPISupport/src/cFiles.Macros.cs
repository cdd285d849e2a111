using System.IO;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// Decodes a macro group file that the Cryptology dialog encrypted, in place: such a file
        /// has bit 7 set in every byte, and each byte gets bits 4 and 0 flipped and bit 7
        /// cleared. True when the file was encrypted; a plain file is left as it is.
        /// </summary>
        public bool Decrypt(ref MemoryStream ms)
        {
            byte[] data = ms.ToArray();
            if (data.Length == 0)
            {
                return false;
            }
            foreach (byte b in data)
            {
                if ((b & 0x80) == 0)
                {
                    return false;
                }
            }
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)((data[i] ^ 0x11) & 0x7F);
            }
            ms.SetLength(0);
            ms.Write(data, 0, data.Length);
            return true;
        }
    }
}
