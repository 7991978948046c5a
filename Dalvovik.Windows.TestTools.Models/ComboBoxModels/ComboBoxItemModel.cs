namespace Dalvovik.Windows.TestTools.Models.ComboBoxModels
{
    /// <summary>
    /// A combo box entry; SelectedModel holds the stored code, which the display lookups parse as
    /// an int.
    /// </summary>
    public class ComboBoxItemModel<T>
    {
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnable { get; set; } = true;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 选中的值
        /// </summary>
        public T SelectedModel { get; set; }
    }
}
