namespace Dalvovik.Windows.IConfiguration.Model
{
    /// <summary>
    /// 配置节点的加密方式
    /// </summary>
    public enum EncryptType
    {
        /// <summary>
        /// AES (CBC, 256-bit key)
        /// </summary>
        Aes = 0
    }
}
