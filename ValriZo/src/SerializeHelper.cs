/*
 * Writes an object to an XML file and reads one back with XmlSerializer, using the object's
 * runtime type on write and a type given by the caller on read.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ValriZo
{
    /// <summary>
    /// 系列化帮助类
    /// </summary>
    public class SerializeHelper
    {
        /// <summary>
        /// 将对象系列化为XML文件(格式默认是Utf8)
        /// </summary>
        /// <param name="obj">要系列化的对象</param>
        /// <param name="fileName">文件名</param>
        /// <returns>文件是否保存成功</returns>
        public static bool XMLSerialize(object obj, string fileName)
        {
            bool res = false;
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates any existing file. The file is opened before the
                // serializer is built, so if a later step throws, for example GetType on a null
                // obj, an empty or partly written file is left behind.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
                xmlSerializer.Serialize(fs, obj);
                // Set only after Serialize finishes. Every exception is rethrown, so the method
                // either returns true or throws.
                res = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // fs stays null when the FileStream constructor itself threw, so only a stream
                // that was actually opened gets closed.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return res;
        }

        /// <summary>
        /// 将XML文件反系列化为对象
        /// </summary>
        /// <param name="type">对象类型</param>
        /// <param name="fileName">文件名</param>
        /// <returns>反系列化后的对象</returns>
        public static object XMLDeserialize(Type type, string fileName)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Open throws if the file is missing. The caller must cast the returned
                // object to the requested type.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                return xmlSerializer.Deserialize(fs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block also runs after the return above, so the stream is closed on
                // success as well as on failure.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
