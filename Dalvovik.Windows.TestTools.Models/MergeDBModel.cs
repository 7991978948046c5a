/*
 * Holds one database file as a selectable row in a merge list. Only IsSelected raises
 * PropertyChanged, so later changes to the name, path or type are not announced to a bound view.
 */
namespace Dalvovik.Windows.TestTools.Models
{
    public class MergeDBModel : System.ComponentModel.INotifyPropertyChanged
    {
        private bool isSelected;

        //文件名字
        public string FileName { get; set; }

        //文件的全路径
        public string FileFullPath { get; set; }

        //DB文件的类型
        public string DataBaseType { get; set; }

        //是否选择该行
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        private void OnPropertyChanged(string strPropertyInfo)
        {
            // Nothing is raised when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyInfo));
            }
        }
    }
}
