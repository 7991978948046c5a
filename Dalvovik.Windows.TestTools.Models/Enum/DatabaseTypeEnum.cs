namespace Dalvovik.Windows.TestTools.Models.Enum
{
    /// <summary>
    /// 库类型的枚举
    /// </summary>
    public enum DatabaseTypeEnum
    {
        /// <summary>
        /// 无效值
        /// </summary>
        None = 0,

        /// <summary>
        /// 识别库
        /// </summary>
        Recognize,

        /// <summary>
        /// 手势识别
        /// </summary>
        GestureRecognize,

        /// <summary>
        /// 形状识别
        /// </summary>
        ShapeRecognize
    }
}
