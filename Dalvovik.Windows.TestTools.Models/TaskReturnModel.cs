namespace Dalvovik.Windows.TestTools.Models
{
    /// <summary>
    /// 任务返回值
    /// </summary>
    public class TaskReturnModel
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 成功消息
        /// </summary>
        public string SuccessMessage { get; set; }
    }
}
