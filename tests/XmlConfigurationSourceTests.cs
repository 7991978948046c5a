/*
 * Exercises ConfigurationFactory and XmlConfigurationSource against a small XML file written
 * before each test. SampleSettings covers four mapping cases: a plain name match, a renamed
 * element, a missing element with a default, and an encrypted value. Saving is checked by reading
 * the raw file back and by loading it again.
 */
using Dalvovik.Windows.IConfiguration;
using Dalvovik.Windows.IConfiguration.Attributes;
using Dalvovik.Windows.IConfiguration.Model;
using Dalvovik.Windows.XmlConfigration;
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace Dalvovik.Windows.Tests
{
    /// <summary>
    /// The relative path is resolved by LoadLocalXml against the application base directory, which
    /// is where settingsFile is written.
    /// </summary>
    [ConfigurationSourceBuilder(ConfigTarget = typeof(SampleSettings), ConfigurationSourceType = typeof(XmlConfigurationSource))]
    [ConfigurationPath(Path = "sample-settings.xml")]
    public class SampleSettings
    {
        public string Name { get; set; }

        [XmlConfigurationNode(Path = "PortNumber")]
        public int Port { get; set; }

        /// <summary>
        /// The file has no Timeout element, so Load takes 30 from DefaultValue and converts it with
        /// Convert.ChangeType.
        /// </summary>
        [XmlConfigurationNode(DefaultValue = 30)]
        public int Timeout { get; set; }

        [XmlConfigurationNode(IsEncrypt = true, EncryptType = EncryptType.Aes)]
        public string Password { get; set; }
    }

    /// <summary>
    /// This file is never written, so LoadLocalXml throws MissingFieldException before any property
    /// is set.
    /// </summary>
    [ConfigurationPath(Path = "no-such-settings.xml")]
    public class MissingFileSettings
    {
        public string Name { get; set; }
    }

    public class XmlConfigurationSourceTests
    {
        private static readonly string settingsFile = Path.Combine(AppContext.BaseDirectory, "sample-settings.xml");

        /// <summary>
        /// xUnit creates a new test class instance per test, so the file is rewritten for each test
        /// and one test's save cannot affect another. Encrypt uses a random IV, so the Password
        /// text differs on every run.
        /// </summary>
        public XmlConfigurationSourceTests()
        {
            new XDocument(new XElement("config",
                new XElement("Name", "tool"),
                new XElement("PortNumber", "8080"),
                new XElement("Password", EncryptFactory.Encrypt("secret", EncryptType.Aes)))).Save(settingsFile);
        }

        [Fact]
        public void BuildConfigurationLoadsValuesFromTheXmlFile()
        {
            var settings = ConfigurationFactory.BuildConfiguration<SampleSettings>();

            Assert.Equal("tool", settings.Name);
            Assert.Equal(8080, settings.Port);
            Assert.Equal(30, settings.Timeout);
            Assert.Equal("secret", settings.Password);
        }

        [Fact]
        public void SaveWritesBackToTheLoadedFileWhateverTheWorkingDirectory()
        {
            var settings = ConfigurationFactory.BuildConfiguration<SampleSettings>();
            settings.Name = "renamed";
            settings.Port = 9090;
            settings.Password = "changed";

            var workingDirectory = Directory.GetCurrentDirectory();
            // Moving the working directory shows that Save resolves the relative path through the
            // base directory; the finally block restores it for the tests that follow.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                new XmlConfigurationSource().Save(settings);
            }
            finally
            {
                Directory.SetCurrentDirectory(workingDirectory);
            }

            var root = XDocument.Load(settingsFile).Root;
            Assert.Equal("9090", root.Element("PortNumber").Value);
            // Save stores the Encrypt output, so the element does not hold the plain text; the
            // reload below decrypts it back to "changed".
            Assert.NotEqual("changed", root.Element("Password").Value);
            // Save only updates elements that already exist, so Timeout is still absent after
            // saving.
            Assert.Null(root.Element("Timeout"));
            var reloaded = ConfigurationFactory.BuildConfiguration<SampleSettings>();
            Assert.Equal("renamed", reloaded.Name);
            Assert.Equal("changed", reloaded.Password);
        }

        [Fact]
        public void LoadOfAMissingRelativeFileThrows()
        {
            Assert.Throws<MissingFieldException>(() => new XmlConfigurationSource().Load(new MissingFileSettings()));
        }
    }
}
