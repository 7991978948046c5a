/*
 * Root object that XmlSerializer maps to a Root element holding the recognition entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dalvovik.Windows.XmlConfigration.Model
{
    [XmlRoot("Root")]
    public class XmlRecognitionConfig
    {
        /// <summary>
        /// Each list item becomes its own recognitionConfigInfos element directly under Root, with
        /// no wrapping element.
        /// </summary>
        [XmlElement("recognitionConfigInfos")]
        public List<RecognitionConfigInfo> recognitionConfigInfos
        {
            get;
            set;
        }
    }
}
