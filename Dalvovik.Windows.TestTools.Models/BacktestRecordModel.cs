namespace Dalvovik.Windows.TestTools.Models
{
    /// <summary>
    /// 回测记录的模型
    /// </summary>
    public class BacktestRecordModel
    {
        /// <summary>
        /// 识别库类型
        /// </summary>
        public Enum.DatabaseTypeEnum RecognizeDatabaseeType { get; set; }
        /// <summary>
        /// 文件的全路径
        /// </summary>
        public string FileFullPath { get; set; }

        /// <summary>
        /// 回测方式(快速回测、迭代质检、字帖对比)
        /// </summary>
        public string BacktestType { get; set; }
        /// <summary>
        /// 记录类型(简单、中等、困难)
        /// </summary>
        public string RecordType { get; set; }
        /// <summary>
        /// 该类型的数据数量
        /// </summary>
        public int? OneTypeRecordsTotal { get; set; }
        /// <summary>
        /// 该类型数据已回测数量
        /// </summary>
        public int? OneTypeCompletedRecordCount { get; set; }
        /// <summary>
        /// 回测正确个数
        /// </summary>
        public int? BacktestTrueCount { get; set; }
        /// <summary>
        /// 回测正确率
        /// </summary>
        public float? BacktestAccuracy { get; set; }
        /// <summary>
        /// 正对比率
        /// </summary>
        public string AccuracyDisPlay { get; set; }

        /// <summary>
        /// 引擎类型
        /// </summary>
        public string EngineType { get; set; }
        /// <summary>
        /// 引擎版本
        /// </summary>
        public string EngineVersion { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
    }
}
