using Dalvovik.Windows.IConfiguration.Attributes;
using System;

namespace Dalvovik.Windows.IConfiguration
{
    /// <summary>
    /// Builds settings objects from the source that their ConfigurationSourceBuilderAttribute names.
    /// </summary>
    public static class ConfigurationFactory
    {
        /// <summary>
        /// Creates the source and the ConfigTarget object, has the source load it and returns it;
        /// a type without ConfigurationSourceBuilderAttribute throws InvalidOperationException.
        /// </summary>
        public static T BuildConfiguration<T>()
        {
            var builderAttribute =
                Attribute.GetCustomAttribute(typeof(T), typeof(ConfigurationSourceBuilderAttribute))
                    as ConfigurationSourceBuilderAttribute;

            if (builderAttribute == null)
            {
                throw new InvalidOperationException($"{typeof(T).FullName} 没有 ConfigurationSourceBuilder 特性");
            }

            var source = (IConfigurationSource)Activator.CreateInstance(builderAttribute.ConfigurationSourceType);
            var configuration = (T)Activator.CreateInstance(builderAttribute.ConfigTarget);
            source.Load(configuration);
            return configuration;
        }
    }
}
