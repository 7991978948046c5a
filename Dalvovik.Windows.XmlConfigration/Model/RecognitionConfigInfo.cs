/*
 * Describes one recognition entry for XmlSerializer, pairing a language with a recognition engine
 * and an engine type. Every property is read from and written to an XML attribute of the same name
 * on the entry's element. ID is the only property parsed as a number; the rest stay as text.
 */
using System.Xml.Serialization;

namespace Dalvovik.Windows.XmlConfigration.Model
{
    public class RecognitionConfigInfo
    {
        [XmlAttribute("ID")]
        public int ID { get; set; }
        /// <summary>
        /// 语种ID
        /// </summary>
        [XmlAttribute("langID")]
        public string langID { get; set; }
        /// <summary>
        /// 语种名
        /// </summary>
        [XmlAttribute("langName")]
        public string langName { get; set; }
        /// <summary>
        /// 识别引擎ID
        /// </summary>
        [XmlAttribute("engineID")]
        public string engineID { get; set; }
        /// <summary>
        /// 识别引擎名
        /// </summary>
        [XmlAttribute("engineName")]
        public string engineName { get; set; }
        /// <summary>
        /// 识别引擎类型ID
        /// </summary>
        [XmlAttribute("typeID")]
        public string typeID { get; set; }
        /// <summary>
        /// 识别引擎类型名
        /// </summary>
        [XmlAttribute("typeName")]
        public string typeName { get; set; }
    }

}
