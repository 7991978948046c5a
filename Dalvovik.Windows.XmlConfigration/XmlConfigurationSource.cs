/*
 * Fills and saves a configuration object against an XML file named by the ConfigurationPath
 * attribute on the object's class. Load and Save both open that file through LoadLocalXml. Each
 * then walks the object's writable public properties and matches each one to a direct child of the
 * XML root, named by the property or by its XmlConfigurationNode path. Load converts element text
 * to the property type, decrypting flagged values and falling back to the attribute's default when
 * the element is absent. Save writes values into existing elements, encrypting flagged ones, and
 * rewrites the file.
 */
using Dalvovik.Windows.IConfiguration;
using Dalvovik.Windows.IConfiguration.Attributes;
using Dalvovik.Windows.IConfiguration.Model;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Dalvovik.Windows.XmlConfigration
{
    public class XmlConfigurationSource : IConfigurationSource
    {
        public XmlConfigurationSource()
        {
        }

        public T Get<T>(string key)
        {
            return default(T);
        }

        public void Set<T>(T value)
        {
        }

        public void Load<T>(T configInstance)
        {
            // A null instance, or a class without ConfigurationPath, leaves everything untouched
            // and raises no error.
            if (configInstance == null)
            {
                return;
            }

            var configurationAttribute =
                Attribute.GetCustomAttribute(configInstance.GetType(), typeof(ConfigurationPathAttribute))
                    as ConfigurationPathAttribute;

            if (configurationAttribute == null)
            {
                return;
            }

            // A relative path that does not exist throws here, before any property is changed.
            var element = LoadLocalXml(configurationAttribute.Path);

            foreach (var prop in configInstance.GetType().GetProperties())
            {
                // Read-only properties are skipped, since they have no setter to assign through.
                if (prop.CanWrite)
                {
                    var path = prop.Name;

                    var customAttr =
                      prop.GetCustomAttribute(typeof(XmlConfigurationNodeAttribute))
                              as XmlConfigurationNodeAttribute;

                    // An attribute with an empty Path keeps the property name as the element name.
                    if (customAttr != null && !String.IsNullOrEmpty(customAttr.Path))
                    {
                        path = customAttr.Path;
                    }

                    // Only direct children of the root are matched. For a property Timeout of type
                    // int, <Root><Timeout>30</Timeout></Root> yields the text "30", which
                    // ChangeType turns into 30.
                    var pathElement = element.Root.Element(path);
                    if (pathElement != null)
                    {
                        if (customAttr != null && customAttr.IsEncrypt)
                        {
                            //解密操作
                            var value = EncryptFactory.Decrypt(pathElement.Value, customAttr.EncryptType);
                            // The stored text is decrypted first and the plaintext is then
                            // converted. A value that cannot be converted throws and stops the
                            // remaining properties from loading.
                            prop.SetValue(configInstance, Convert.ChangeType(value, prop.PropertyType));
                        }
                        else
                        {
                            prop.SetValue(configInstance, Convert.ChangeType(pathElement.Value, prop.PropertyType));
                        }

                    }
                    else if (customAttr != null)
                    {
                        // Without the element, an attributed property takes its DefaultValue
                        // converted to the property type; an unattributed property keeps whatever
                        // it already held.
                        prop.SetValue(configInstance, Convert.ChangeType(customAttr.DefaultValue, prop.PropertyType));
                    }
                }
            }

        }

        public void Save<T>(T configuration)
        {
            if (configuration == null)
            {
                return;
            }

            var configurationAttribute =
               Attribute.GetCustomAttribute(configuration.GetType(), typeof(ConfigurationPathAttribute))
                   as ConfigurationPathAttribute;

            if (configurationAttribute == null)
            {
                return;
            }

            var element = LoadLocalXml(configurationAttribute.Path);
            foreach (var prop in configuration.GetType().GetProperties())
            {
                if (prop.CanWrite)
                {
                    var path = prop.Name;

                    // Only an attribute whose type is exactly XmlConfigurationNodeAttribute is
                    // matched here, not a derived type.
                    var customAttr = (prop.GetCustomAttributes(false)
                        .SingleOrDefault(p => p.GetType() == typeof(XmlConfigurationNodeAttribute)))
                            as XmlConfigurationNodeAttribute;
                    if (customAttr != null && !String.IsNullOrEmpty(customAttr.Path))
                    {
                        path = customAttr.Path;
                    }
                    //加密
                    var pathElement = element.Root.Element(path);

                    // Only elements that already exist are updated; a property with no matching
                    // element is not written, so the file's structure is never extended.
                    if (pathElement != null)
                    {
                        var val = prop.GetValue(configuration);
                        // A null property value leaves the element's current text as it was.
                        if (val != null)
                        {
                            if (customAttr != null && customAttr.IsEncrypt)
                            {
                                // The value is encrypted through its ToString text, so an int 30
                                // is stored as the encrypted form of "30".
                                var encryptVal = EncryptFactory.Encrypt(val.ToString(), customAttr.EncryptType);

                                pathElement.SetValue(encryptVal);
                            }
                            else
                            {
                                // XElement.SetValue formats primitives in XML style, so a bool
                                // true is written as "true".
                                pathElement.SetValue(val);
                            }
                        }

                    }
                }
            }


            // Saves to the file LoadLocalXml read: a relative path resolves against the base directory.
            element.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configurationAttribute.Path));
        }


        /// <summary>
        /// Resolves a relative path against the application base directory and throws
        /// MissingFieldException when that file is absent. A rooted path goes straight to
        /// XDocument.Load, which raises its own error if the file is missing.
        /// </summary>
        private XDocument LoadLocalXml(string uri)
        {
            if (!Path.IsPathRooted(uri))
            {
                uri = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, uri);

                if (!File.Exists(uri))
                {
                    throw new MissingFieldException($"配置文件 {uri} 未能找到");
                }
            }
            return XDocument.Load(uri);
        }
    }
}
