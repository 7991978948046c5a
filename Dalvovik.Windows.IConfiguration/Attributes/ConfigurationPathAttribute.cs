using System;

namespace Dalvovik.Windows.IConfiguration.Attributes
{
    /// <summary>
    /// Names the file a settings class is stored in; a relative path is resolved by the source.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationPathAttribute : Attribute
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string Path { get; set; }
    }
}
