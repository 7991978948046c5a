/*
 * Static helpers that move objects to and from XML with XmlSerializer. SaveObjAsXml and DecodeXML
 * work on files and report failure only through their return value. DeserializeXML parses a string
 * and lets errors reach the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Dalvovik.Windows.XmlConfigration
{
    public class XmlHelper
    {
        public static string EngineConfigName = "EngineConfig.xml";
        public static bool SaveObjAsXml<T>(T obj, string fileName)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create replaces any existing file before serialization starts.
                fs = new FileStream(fileName, FileMode.Create);

                XmlSerializer xmlser = new XmlSerializer(typeof(T));

                xmlser.Serialize(fs, obj);

                return true;

            }
            catch (Exception)
            {
                // Any failure, from opening the file through serializing, is reported only as
                // false.
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        //解码XML

        /// <summary>
        /// xml文件转object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName">xml完整路径+文件名</param>
        /// <returns></returns>
        public static T DecodeXML<T>(string fileName)
        {
            FileStream fs = null;
            try
            {
                // A missing file and a malformed document both yield default(T), which is null for
                // a class, so callers cannot tell the two apart.
                if (!File.Exists(fileName))
                    return default(T);
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                XmlSerializer xmlDes = new XmlSerializer(typeof(T));
                T result = (T)xmlDes.Deserialize(fs);
                fs.Close();
                return result;

            }
            catch (Exception)
            {
                return default(T);

            }
            finally
            {
                // Closed here as well, so a parse error does not leave the file open.
                fs?.Dispose();
            }
        }
        /// <summary>
        /// Unlike DecodeXML, this method lets exceptions from malformed XML reach the caller.
        /// </summary>
        public static T DeserializeXML<T>(string xmlString)
        {
            XmlSerializer xmlDes = new XmlSerializer(typeof(T));
            using (System.IO.StringReader reader = new System.IO.StringReader(xmlString))
           {
                return (T)xmlDes.Deserialize(reader);
           }
        }
    }
}
