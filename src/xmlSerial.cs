/*
 * Converts objects to XML bytes and back with XmlSerializer. Both directions use Encoding.Default,
 * the platform's default encoding, so the bytes written here read back reliably only under that
 * same encoding.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
namespace ZipXmlSerial
{
    public class xmlSerial
    {
        /// <summary>
        /// xml序列化方法
        /// </summary>
        public byte[] byteXmlSerializer(object o)
        {
            if (o == null) { throw new ArgumentNullException("null input"); }
            try
            {
                // The serializer is built from the runtime type rather than the declared one, so a
                // derived object serializes with its own members and must be read back with that
                // same type.
                XmlSerializer serializer = new XmlSerializer(o.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(stream, Encoding.Default))
                    {
                        serializer.Serialize(xmlWriter, o);
                        // Closing flushes the buffered output into the stream before ToArray reads
                        // it, and the closed MemoryStream still returns its contents.
                        xmlWriter.Close();
                    }
                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// xml反序列化方法
        /// </summary>
        public object objXmlDeserialize(Byte[] input, Type type)
        {
            if (input == null) { throw new ArgumentNullException("null input"); }
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                using (StreamReader sr = new StreamReader(new MemoryStream(input), Encoding.Default))
                {
                    return serializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                throw ex; 
            }
        }
    }
}
