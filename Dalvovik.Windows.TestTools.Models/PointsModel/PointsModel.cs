using System.Collections.Generic;

namespace Dalvovik.Windows.TestTools.Models.PointsModel
{
    /// <summary>
    /// Holds one sample's stroke points plus its ids and backtest outcome.
    /// </summary>
    public class PointsModel
    {
        /// <summary>
        /// 一组笔迹轨迹点的集合
        /// </summary>
        public List<PointsItemModel> mPoints { get; set; }

        /// <summary>
        /// 数据的ID
        /// </summary>
        public int mId { get; set; }

        /// <summary>
        /// 用于回测的ID
        /// </summary>
        public int backtestingId { get; set; }

        /// <summary>
        /// 回测结果(true:正确，false:错误)
        /// </summary>
        public bool backtestingStatus { get; set; }
    }
}
