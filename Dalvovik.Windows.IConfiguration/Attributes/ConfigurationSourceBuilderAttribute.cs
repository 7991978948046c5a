using System;

namespace Dalvovik.Windows.IConfiguration.Attributes
{
    /// <summary>
    /// Tells ConfigurationFactory which object to create and which IConfigurationSource loads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationSourceBuilderAttribute : Attribute
    {
        /// <summary>
        /// 要创建的配置类型
        /// </summary>
        public Type ConfigTarget { get; set; }

        /// <summary>
        /// 加载配置的 IConfigurationSource 实现类型
        /// </summary>
        public Type ConfigurationSourceType { get; set; }
    }
}
