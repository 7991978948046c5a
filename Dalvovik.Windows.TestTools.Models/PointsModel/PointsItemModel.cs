namespace Dalvovik.Windows.TestTools.Models.PointsModel
{
    /// <summary>
    /// 笔迹轨迹点
    /// </summary>
    public class PointsItemModel
    {
        /// <summary>
        /// 点击类型(有效值为“Move”、“Down”和“Up”)，多点触摸会产生多个数据
        ///     -笔刷按下：Down
        ///     -笔刷滑动：Move
        ///     -笔刷抬起：Up
        /// </summary>
        public string eventType { get; set; }

        /// <summary>
        /// X坐标值
        /// </summary>
        public float x { get; set; }

        /// <summary>
        /// Y坐标值
        /// </summary>
        public float y { get; set; }
    }
}
