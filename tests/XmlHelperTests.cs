/*
 * Tests XmlHelper by writing an XmlRecognitionConfig to a file and reading it back, and by
 * deserializing one from a string. It also checks how a missing file and malformed XML are
 * reported.
 */
using Dalvovik.Windows.XmlConfigration;
using Dalvovik.Windows.XmlConfigration.Model;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Dalvovik.Windows.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void SavedEngineConfigReadsBackAndAMissingFileGivesNull()
        {
            // A GUID file name in the temp directory keeps separate runs from sharing a file.
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var config = new XmlRecognitionConfig
            {
                recognitionConfigInfos = new List<RecognitionConfigInfo>
                {
                    new RecognitionConfigInfo { ID = 1, langName = "中文", engineName = "HW" },
                    new RecognitionConfigInfo { ID = 2, langName = "英文", typeName = "Shape" }
                }
            };
            try
            {
                Assert.True(XmlHelper.SaveObjAsXml(config, fileName));
                var read = XmlHelper.DecodeXML<XmlRecognitionConfig>(fileName);

                Assert.Equal(2, read.recognitionConfigInfos.Count);
                Assert.Equal("HW", read.recognitionConfigInfos[0].engineName);
                Assert.Equal(2, read.recognitionConfigInfos[1].ID);
                Assert.Equal("Shape", read.recognitionConfigInfos[1].typeName);
            }
            finally
            {
                File.Delete(fileName);
            }
            // After the file is deleted, DecodeXML is expected to return null rather than throw.
            Assert.Null(XmlHelper.DecodeXML<XmlRecognitionConfig>(fileName));
        }

        [Fact]
        public void DeserializeXmlReadsAStringAndThrowsOnMalformedXml()
        {
            // The string shows the expected shape: a Root element, with each list entry as a
            // recognitionConfigInfos element that holds its values in attributes.
            var config = XmlHelper.DeserializeXML<XmlRecognitionConfig>(
                "<Root><recognitionConfigInfos ID=\"7\" langID=\"zh\" /></Root>");

            Assert.Equal(7, config.recognitionConfigInfos[0].ID);
            Assert.Equal("zh", config.recognitionConfigInfos[0].langID);
            // Truncated XML is expected to surface as InvalidOperationException, unlike the null
            // that DecodeXML gives for a missing file.
            Assert.Throws<InvalidOperationException>(() => XmlHelper.DeserializeXML<XmlRecognitionConfig>("<Root><recognitionConfigInfos"));
        }
    }
}
