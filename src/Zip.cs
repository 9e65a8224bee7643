/*
 * Chains the XML serializer and the BZip2 wrapper into a round trip: Compress serializes an object
 * to XML bytes and then compresses them, while DeCompress decompresses and then deserializes.
 * DeCompress needs the same Type that the object was serialized as, because XmlSerializer is built
 * from that Type.
 */
using System;
namespace ZipXmlSerial
{
    public class Zip
    {
        /// <summary>
        /// 递解压方法
        /// </summary>
        public object DeCompress(byte[] tBytes, Type tType)
        {
            try
            {
                BZip bZip = new BZip();
                xmlSerial xs = new xmlSerial();
                byte[] Buff = bZip.BZipDeCompress(tBytes);
                return xs.objXmlDeserialize(Buff, tType);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 递压缩方法
        /// </summary>
        public byte[] Compress(object ob)
        {
            try
            {
                BZip bZip = new BZip();
                xmlSerial xs = new xmlSerial();
                byte[] Buff = xs.byteXmlSerializer(ob);
                return bZip.BZipCompress(Buff);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
