/*
 * Declares the settings object that the configuration factory builds from the XML file
 * Configs/LanguageConfig.xml, whose root element is config, carrying the language label-to-code
 * mapping text.
 */
using Dalvovik.Windows.IConfiguration;
using Dalvovik.Windows.IConfiguration.Attributes;
using Dalvovik.Windows.XmlConfigration;
using System.Xml.Serialization;

namespace Dalvovik.Windows.TestTools.Models.Configs
{
    /// <summary>
    /// xml中的语言的显示转换配置参数
    /// </summary>
    [ConfigurationSourceBuilder(ConfigTarget = typeof(LanguageConfig), ConfigurationSourceType = typeof(XmlConfigurationSource))]
    [ConfigurationPath(Path = "Configs/LanguageConfig.xml")]
    [XmlRoot(ElementName = "config")]
    public class LanguageConfig
    {
        /// <summary>
        /// Raw multi-line text; RecognizeTableModel splits it into lines of the form label=code and
        /// trims both sides.
        /// </summary>
        [XmlConfigurationNode(Path = "LanguageDisplayAndValue")]
        public string LanguageDisplayAndValue { get; set; }
    }
}
