/*
 * Compresses and decompresses whole byte arrays with BZip2, entirely in memory. Each method wraps
 * the input in a MemoryStream, lets the SharpZipLib BZip2 helper write into a second MemoryStream,
 * and returns that stream's contents as a new array.
 */
using System;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2; 
namespace ZipXmlSerial
{
    public class BZip
    {
        /// <summary>
        /// BZip2压缩
        /// </summary>
        public byte[] BZipCompress(byte[] input)
        {
            // Setting 9 is the largest block size BZip2 accepts, 900 KB blocks, which trades
            // memory for the best ratio.
            int level = 9;
            if (input == null) { throw new ArgumentNullException("null input"); }
            try
            {
                using (MemoryStream m_OutStream = new MemoryStream())
                {
                    using (MemoryStream m_BufferStream = new MemoryStream(input))
                    {
                        BZip2.Compress(m_BufferStream, m_OutStream, true, level);
                    }
                    // The true flag passed above has BZip2 close both streams; ToArray still reads
                    // a closed MemoryStream, so the result survives.
                    return m_OutStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// BZip2解压
        /// </summary>
        public byte[] BZipDeCompress(byte[] input)
        {
            if (input == null) { throw new ArgumentNullException("null input"); }
            try
            {
                using (MemoryStream m_OutStream = new MemoryStream())
                {
                    using (MemoryStream m_BufferStream = new MemoryStream(input))
                    {                       
                         BZip2.Decompress(m_BufferStream, m_OutStream, true);
                    }
                    return m_OutStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
