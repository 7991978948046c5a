using Dalvovik.Windows.IConfiguration.Model;
using System;

namespace Dalvovik.Windows.IConfiguration.Attributes
{
    /// <summary>
    /// Describes how one settings property is stored; each source derives its own node attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationNodeAttribute : Attribute
    {
        /// <summary>
        /// Node name to read instead of the property name; empty means the property name.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 是否加密保存
        /// </summary>
        public bool IsEncrypt { get; set; }

        /// <summary>
        /// 加密方式
        /// </summary>
        public EncryptType EncryptType { get; set; }

        /// <summary>
        /// Value used when the node is missing; converted to the property type.
        /// </summary>
        public object DefaultValue { get; set; }
    }
}
