using Dalvovik.Windows.IConfiguration.Attributes;
using System;

namespace Dalvovik.Windows.XmlConfigration
{
    // Summary:
    //     用于配置节点的元数据描述
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlConfigurationNodeAttribute : ConfigurationNodeAttribute
    {
    }
}
