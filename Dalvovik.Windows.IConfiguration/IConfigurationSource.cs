namespace Dalvovik.Windows.IConfiguration
{
    /// <summary>
    /// A store that settings objects are loaded from and saved back to.
    /// </summary>
    public interface IConfigurationSource
    {
        /// <summary>
        /// 按键读取一个配置值
        /// </summary>
        T Get<T>(string key);

        /// <summary>
        /// 写入一个配置值
        /// </summary>
        void Set<T>(T value);

        /// <summary>
        /// Fills the properties of configInstance from the store.
        /// </summary>
        void Load<T>(T configInstance);

        /// <summary>
        /// Writes the properties of configuration back to the store.
        /// </summary>
        void Save<T>(T configuration);
    }
}
