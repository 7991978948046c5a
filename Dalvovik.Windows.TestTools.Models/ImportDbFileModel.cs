/*
 * Represents one imported database file as a bindable list row: file identity, record counts,
 * progress text, button-enable flags and the chosen expected result. Each notifying setter stores
 * its value and then raises PropertyChanged with the property name, so a bound view refreshes.
 * Some setters cascade. Setting CompletedRecordCount rebuilds Progress from RecordsTotal. Setting
 * BeginBackTestingEnabled sets AgainBackTestingEnabled to the opposite value. Setting FileType
 * recomputes FileTypeDisPlayValue through a lookup table chosen by DataBaseDbType, so
 * DataBaseDbType and RecordsTotal must be assigned before FileType and CompletedRecordCount.
 */
using Dalvovik.Windows.TestTools.Models.ComboBoxModels;
using Dalvovik.Windows.TestTools.Models.Enum;
using Dalvovik.Windows.XmlConfigration.Model;
using System;

namespace Dalvovik.Windows.TestTools.Models
{
    /// <summary>
    /// 导入的库文件模型
    /// </summary>
    public class ImportDbFileModel : System.ComponentModel.INotifyPropertyChanged
    {
        private bool isSelected;

        /// <summary>
        /// 开始回测
        /// </summary>
        private bool beginBackTestingEnabled = true;

        /// <summary>
        /// 重新回测(清除原来所有回测数据，再重新开始回测)
        /// </summary>
        private bool againBackTestingEnabled;

        /// <summary>
        /// 停止回测
        /// </summary>
        private bool stopBackTestingEnabled;

        /// <summary>
        /// 继续回测
        /// </summary>
        private bool continueBackTestingEnabled;
        /// <summary>
        /// 展示报告
        /// </summary>
        private bool showBackTestingReportEnabled;

        /// <summary>
        /// 文件类型
        /// </summary>
        private ComboBoxItemModel<string> fileType;

        /// <summary>
        /// 识别配置参数显示
        /// </summary>
        public RecognitionConfigInfo recognitionConfigInfo;

        /// <summary>
        /// 期望结果文字描述
        /// </summary>
        public string fileTypeDisPlayValue;

        public bool isBackTesting;
        public bool isStopBackTesting;
        public bool isContinueBackTesting;
        public bool isAgainBackTesting;
        public bool isBatchBackTesting;

        /// <summary>
        /// Raised by OnPropertyChanged once a bindable setter has stored its new value; the sender
        /// is always this row.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        
        /// <summary>
        /// Passes the literal property name to subscribers, so renaming a property means updating
        /// the string in its setter as well, or bindings stop refreshing.
        /// </summary>
        private void OnPropertyChanged(string strPropertyInfo)
        {
            // With no subscribers the delegate is null and invoking it would throw
            // NullReferenceException, so the call is skipped instead.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyInfo));
            }
        }

        /// <summary>
        /// 文件名字
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件的全路径
        /// </summary>
        public string FileFullPath { get; set; }

        /// <summary>
        /// Plain auto-property with no change notification. SetExpectedResultsDisPlayValue reads it
        /// to pick the lookup table, so assign it before FileType. Changing it afterwards leaves
        /// the description computed for the old type.
        /// </summary>
        public DatabaseTypeEnum DataBaseDbType { get; set; }

        /// <summary>
        /// 是否选择该行
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// 该文件的数据条数
        /// </summary>
        public int RecordsTotal 
        {
            get
            {
                return recordsTotal;
            }
            set
            {
                // Changing the total does not rebuild Progress; only the CompletedRecordCount
                // setter does. Until that count is set again, Progress keeps showing the old
                // total.
                recordsTotal = value;
                OnPropertyChanged("RecordsTotal");
            }
        }
        private int recordsTotal;

        /// <summary>
        /// 该文件的数据条数(直接显示)
        /// </summary>
        public string RecordsTotalDisplay
        {
            get
            {
                return recordsTotalDisplay;
            }
            set
            {
                recordsTotalDisplay = value;
                OnPropertyChanged("RecordsTotalDisplay");
            }
        }

        private string recordsTotalDisplay;


        /// <summary>
        /// 当前类型数据的数据条数
        /// </summary>
        public int OneTypeRecordsTotal 
        {
            get
            {
                return oneTypeRecordsTotal;
            }
            set
            {
                oneTypeRecordsTotal = value;
                OnPropertyChanged("OneTypeRecordsTotal");
            }

        }
        private int oneTypeRecordsTotal;

        /// <summary>
        /// 当前类型数据已回测数量
        /// </summary>
        public int OneTypeCompletedRecordCount 
        {
            get
            {
                return oneTypeCompletedRecordCount;
            }
            set
            {
                oneTypeCompletedRecordCount = value;
                OnPropertyChanged("OneTypeCompletedRecordCount");
            }
        }
        private int oneTypeCompletedRecordCount;

        /// <summary>
        /// 已回测的数量
        /// </summary>
        public int CompletedRecordCount 
        {
            get
            {
                return completedRecordCount;
            }
            set
            {
                completedRecordCount = value;
                // Progress is built as completed/total from the current RecordsTotal, for example
                // 25 completed of 120 gives "25/120". Progress raises its own notification before
                // CompletedRecordCount does.
                Progress = completedRecordCount + "/" + RecordsTotal;
                OnPropertyChanged("CompletedRecordCount");
            }
        }
        private int completedRecordCount;

        /// <summary>
        /// 回测进度
        /// </summary>
        public string Progress
        {
            get
            {
                return progress;
            }
            set
            {
                progress = value;
                OnPropertyChanged("Progress");
            }
        }
        private string progress;

        /// <summary>
        /// 开始回测-按钮的处理
        /// </summary>
        public bool BeginBackTestingEnabled
        {
            get
            {
                return beginBackTestingEnabled;
            }
            set
            {
                beginBackTestingEnabled = value;
                // Right after this setter runs, Again is the opposite of Begin. Disabling Begin
                // enables Again, and re-enabling Begin disables it. AgainBackTestingEnabled can
                // also be set on its own, so the pairing is only guaranteed at that moment.
                AgainBackTestingEnabled = !beginBackTestingEnabled;
                OnPropertyChanged("BeginBackTestingEnabled");
            }
        }

        /// <summary>
        /// 重新回测
        /// </summary>
        public bool AgainBackTestingEnabled
        {
            get
            {
                return againBackTestingEnabled;
            }
            set
            {
                againBackTestingEnabled = value;
                OnPropertyChanged("AgainBackTestingEnabled");
            }
        }

        /// <summary>
        /// 停止回测
        /// </summary>
        public bool StopBackTestingEnabled
        { 
            get
            {
                return stopBackTestingEnabled;
            }
            set
            {
                stopBackTestingEnabled = value;
                OnPropertyChanged("StopBackTestingEnabled");
            }
        }
        /// <summary>
        /// 继续回测
        /// </summary>
        public bool ContinueBackTestingEnabled
        { 
            get
            {
                return continueBackTestingEnabled;
            }
            set
            {
                continueBackTestingEnabled = value;
                OnPropertyChanged("ContinueBackTestingEnabled");
            }
        }

        /// <summary>
        /// 展示报告
        /// </summary>
        public bool ShowBackTestingReportEnabled
        {
            get
            {
                return showBackTestingReportEnabled;
            }
            set
            {
                showBackTestingReportEnabled = value;
                OnPropertyChanged("ShowBackTestingReportEnabled");
            }
        }

        /// <summary>
        /// 该文件的期望结果
        /// </summary>
        public ComboBoxItemModel<string> FileType
        {
            get
            {
                return fileType;
            }
            set
            {
                fileType = value;

                // The description is recomputed before FileType's own notification, so it is
                // already current when listeners react. SetExpectedResultsDisPlayValue reads
                // FileType.SelectedModel, so FileType must not be set to null.
                SetExpectedResultsDisPlayValue();

                OnPropertyChanged("FileType");
            }
        }

        /// <summary>
        /// 识别配置参数显示
        /// </summary>
        public RecognitionConfigInfo RecognitionConfigInfo
        {
            get
            {
                return recognitionConfigInfo;
            }
            set
            {
                recognitionConfigInfo = value;
                OnPropertyChanged("RecognitionConfigInfo");
            }
        }

        /// <summary>
        /// 该文件的期望结果-展示数据
        /// </summary>
        public string FileTypeDisPlayValue
        {
            get => fileTypeDisPlayValue;
            set
            {
                fileTypeDisPlayValue = value;
                OnPropertyChanged("FileTypeDisPlayValue");
            }
        }

        /// <summary>
        /// 设置期望结果的文字描述
        /// </summary>
        private void SetExpectedResultsDisPlayValue()
        {
            // When SelectedModel is null or not a whole number, TryParse leaves selectValue at 0.
            // Such values therefore map to entry 0 of the chosen table rather than falling back to
            // the raw text.
            int.TryParse(FileType.SelectedModel, out int selectValue);
            //手势识别库
            if (DataBaseDbType == DatabaseTypeEnum.GestureRecognize)
            {
                //对应上期望结果描述
                string[] expectedResultsItemSource = new string[] { "", "删除", "圆(框选)", "插入空格(向下直线)", "删除空格(向上直线)", "插入文字(开口向上折线)", "插入文字(开口向下折线)", "回车功能(90度横折线)", "Tab功能键(横线加箭头)", "矩形(框选)", "横线(框选)" };
                // The gesture table has 11 entries. Only numbers outside 0 to 10 fall back to the
                // raw text: "12" displays as "12", while "3" picks the insert-space entry.
                if(selectValue<0||selectValue>=expectedResultsItemSource.Length)
                {
                    FileTypeDisPlayValue = FileType.SelectedModel;
                }
                else
                {
                    FileTypeDisPlayValue = expectedResultsItemSource[selectValue];
                }                
            }
            //形状识别库
            else if(DataBaseDbType == DatabaseTypeEnum.ShapeRecognize)
            {
                //对应上期望结果描述
                string[] expectedResultsItemSource = { "", "直线", "圆形/椭圆形", "折线(仅一个折角,如V)", "", "", "矩形/斜矩形", "平行四边形", "", "菱形", "等腰三角形" , "等边三角形", "正五角星" , "正五边形" , "抛物线", "直线起点带箭头", "直线末端带箭头" , "直线起点末端都带箭头" , "抛物线起点带箭头" , "抛物线末端带箭头" , "抛物线起点末端都带箭头" , "心形", "云朵", "普通四边形", "普通三角形" };
                // The shape table has 25 entries, so 0 to 24 pick a description, and values such
                // as 25 or -1 show the raw text.
                if (selectValue < 0 || selectValue >= expectedResultsItemSource.Length)
                {
                    FileTypeDisPlayValue = FileType.SelectedModel;
                }
                else
                {
                    FileTypeDisPlayValue = expectedResultsItemSource[selectValue];
                }
            }
            else
            {
                // Any other database type, including None and Recognize, shows SelectedModel
                // unchanged.
                FileTypeDisPlayValue = FileType.SelectedModel;
            }
        }
    }
}
