/*
 * Converts queue message bodies to and from bytes with BinaryFormatter; null maps to an empty
 * array, and a null or empty array maps back to null, so a message without a body reads back as
 * null.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace EMPServer
{
    /// <summary>
    /// MQ 메세지 본문 변환. 보내는 값은 BinaryFormatter 로 직렬화한 바이트 배열로 싣는다.
    /// </summary>
    public static class ObjectByteArrayConverter
    {
        public static byte[] ObjectToByteArray(object obj)
        {
            // An empty array stands for null because ByteArrayToObject turns an empty or null
            // array back into null.
            if (obj == null)
                return new byte[0];

            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object ByteArrayToObject(byte[] arrBytes)
        {
            if (arrBytes == null || arrBytes.Length == 0)
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream(arrBytes))
            {
                return bf.Deserialize(ms);
            }
        }
    }
} // EMPServer
