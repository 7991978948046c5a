/*
 * Represents one recognition sample as a table row, keeping raw stored values next to readable
 * display text. Most setters store the value, derive a companion display property, and then raise
 * PropertyChanged, so a bound grid sees both. The constructor reads the language mapping from
 * LanguageConfig into two parallel lists that the Language setter searches. Several derived texts
 * read other properties at the moment of assignment. ExpectedResults and RecognitionResults depend
 * on RecognizeDatabaseeType, and BackTestResults depends on RecognitionResults, so those must be
 * assigned first. The difficulty and handwriting checkboxes write their numeric counterparts,
 * which in turn refresh the labels.
 */
using Dalvovik.Windows.IConfiguration;
using Dalvovik.Windows.TestTools.Models.ComboBoxModels;
using Dalvovik.Windows.TestTools.Models.Configs;
using Dalvovik.Windows.TestTools.Models.Enum;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvovik.Windows.TestTools.Models 
{
    /// <summary>
    /// 用于表格中展示的识别库模型
    /// </summary>
    public class RecognizeTableModel : System.ComponentModel.INotifyPropertyChanged
    {
        //该语言xml配置信息
        private readonly LanguageConfig languageConfig = ConfigurationFactory.BuildConfiguration<LanguageConfig>();
        /// <summary>
        /// Not read by any member of this class.
        /// </summary>
        private List<ComboBoxItemModel<string>> lstLanguageStatus = new List<ComboBoxItemModel<string>>();

        /// <summary>
        /// Raised after each notifying setter has stored its value and updated any derived display
        /// text.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property names are passed as literals, so they must match the property names exactly for
        /// bindings to refresh; without subscribers nothing is raised.
        /// </summary>
        private void OnPropertyChanged(string strPropertyInfo)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyInfo));
            }
        }

        /// <summary>
        /// 识别库类型
        /// </summary>
        public DatabaseTypeEnum RecognizeDatabaseeType { get; set; }

        //数据表的ID
        public int ID { get; set; }

        //笔迹轨迹数据
        public string Points { get; set; }

        //数据的图地址
        public string Picture { get; set; }

        //用户标记-识别期望结果
        public string expectedResults;
        /// <summary>
        /// The display text is derived with RecognizeDatabaseeType as it stands at this moment.
        /// Assign the database type first, because changing it later does not redo the mapping.
        /// </summary>
        public string ExpectedResults
        {
            get => expectedResults;
            set
            {
                expectedResults = value;
                ExpectedResultsDisPlayValue = getResultDisplayValue(expectedResults);
                OnPropertyChanged("ExpectedResults");
            }
        }

        //问题难度等级
        public int difficulty;
        /// <summary>
        /// Any int is accepted; the label for values other than 0, 1 and 2 comes from the default
        /// branch of SetDifficultyDisplayValue.
        /// </summary>
        public int Difficulty
        {
            get => difficulty;
            set
            {
                difficulty = value;
                SetDifficultyDisplayValue();
                OnPropertyChanged("Difficulty");
            }
        }


        public string difficultyDisplay;
        /// <summary>
        /// 问题难度等级-过度属性，直接反应列表展示
        /// </summary>
        public string DifficultyDisplay 
        {
            get => difficultyDisplay;
            set
            {
                difficultyDisplay = value;
                OnPropertyChanged("DifficultyDisplay");
            }
        }

        //回测结果

        public int? backTestResults;
        /// <summary>
        /// Setting this also rewrites BackTestResultsDisplayContent, but the choice of text depends
        /// on RecognitionResults as well as this value.
        /// </summary>
        public int? BackTestResults
        {
            get => backTestResults;
            set
            {
                backTestResults = value;

                // A sample counts as tested only if it has a recognition result. With
                // RecognitionResults null or empty, the row reads 未回测 even when the value is 1, so
                // set RecognitionResults before BackTestResults.
                if (string.IsNullOrEmpty(RecognitionResults))
                {
                    BackTestResultsDisplayContent = "未回测";
                }
                else
                {
                    // Once a result exists, 1 means correct and 0 means wrong. Null or any other
                    // number, for example 2, shows only the generic tested label.
                    if (backTestResults == 1)
                        BackTestResultsDisplayContent = "正确";
                    else if (backTestResults == 0)
                        BackTestResultsDisplayContent = "错误";
                    else
                        BackTestResultsDisplayContent = "已回测";
                }
                OnPropertyChanged("BackTestResults");
            }
        }

        private string backTestResultsDisplayContent;
        /// <summary>
        /// 回测结果的描述文字
        /// </summary>
        public string BackTestResultsDisplayContent 
        {
            get => backTestResultsDisplayContent;
            set
            {
                backTestResultsDisplayContent = value;
                OnPropertyChanged("BackTestResultsDisplayContent");
            }
        }

        //回测识别，返回的结果
        public string recognitionResults;
        //回测识别，返回的结果
        public string RecognitionResults
        {
            get => recognitionResults;
            set
            {
                recognitionResults = value;
                // Unlike BackTestResults, this setter does not refresh
                // BackTestResultsDisplayContent. That text changes only when BackTestResults is
                // assigned again.
                RecognitionResultsDisPlayValue = getResultDisplayValue(recognitionResults);
                OnPropertyChanged("RecognitionResults");
            }
        }

        //识别耗时
        public long RecognitionTime { get; set; }

        //识别类型:1单字识别，2多字识别，3 整篇识别
        public int model;
        public int Model
        {
            get => model;
            set
            {
                model = value;
                // Codes 1, 2 and 3 pick the three recognition modes; any other value, for example
                // 0, clears the text to empty.
                if (model == 1)
                {
                    ModelDisplayContent = "单字识别";
                }
                else if (model == 2)
                {
                    ModelDisplayContent = "多字识别";
                }
                else if (model == 3)
                {
                    ModelDisplayContent = "整篇识别";
                }
                else
                {
                    ModelDisplayContent = string.Empty;
                }

                OnPropertyChanged("Model");
            }
        }

        /// <summary>
        /// 识别类型的描述文字
        /// </summary>
        private string modelDisplayContent;
        public string ModelDisplayContent
        {
            get => modelDisplayContent;
            set 
            { 
                modelDisplayContent = value; 
                OnPropertyChanged("ModelDisplayContent");
            }
        }


        //数据输入时的语言类型
        public string language;
        public string Language
        {
            get => language;
            set
            {
                language = value;

                // The parallel lists are filled by the constructor before any setter can run. When
                // the code is not found, LanguageDisplayContent keeps its previous text instead of
                // being cleared.
                if (valueArray.Count > 0)
                {
                    // The match is an exact, case-sensitive string comparison against the trimmed
                    // codes from the config. For example, with the line English = en, a language
                    // of "en" displays as English, while "EN" leaves the label unchanged.
                    int languageIndex = valueArray.FindIndex(p => p.Equals(language));
                    if (languageIndex >= 0)
                    {
                        LanguageDisplayContent = displayArray[languageIndex];
                    }
                }
                OnPropertyChanged("Language");
            }
        }
        private string languageDisplayContent;
        /// <summary>
        /// 语言的描述文字
        /// </summary>
        public string LanguageDisplayContent
        {
            get => languageDisplayContent;
            set
            {
                languageDisplayContent = value;
                OnPropertyChanged("LanguageDisplayContent");
            }
        }


        //回测时日期
        public string BackTestTime { get; set; }

        //书写的有效无效状态
        public int handwritingVersion;
        public int HandwritingVersion
        {
            get => handwritingVersion;
            set
            {
                handwritingVersion = value;
                // Only 1 means a valid sample; 0 and every other value display as invalid.
                if (handwritingVersion == 1)
                {
                    HandWritingVersionDisplayContent = "有效样本";
                }
                else
                {
                    HandWritingVersionDisplayContent = "无效样本";
                }
                OnPropertyChanged("HandwritingVersion");
            }
        }

        /// <summary>
        /// 书写的有效无效状态勾选框-过度属性，用于列表的展示
        /// </summary>
        private bool isSelectedHandWritingVersion;
        public bool IsSelectedHandWritingVersion
        {
            get => isSelectedHandWritingVersion;
            set
            {
                isSelectedHandWritingVersion = value;

                // The checkbox drives the numeric state: checked writes 1 and unchecked writes 0.
                // Setting HandwritingVersion directly does not move this checkbox flag back.
                if (isSelectedHandWritingVersion)
                {
                    //有效样本
                    HandwritingVersion = 1;
                }
                else
                {
                    //无效样本
                    HandwritingVersion = 0;
                }

                OnPropertyChanged("IsSelectedHandWritingVersion");
            }
        }

        private string handWritingVersionDisplayContent;
        /// <summary>
        /// 书写的有效无效状态的描述文字
        /// </summary>
        public string HandWritingVersionDisplayContent
        {
            get => handWritingVersionDisplayContent;
            set
            {
                handWritingVersionDisplayContent = value;
                OnPropertyChanged("HandWritingVersionDisplayContent");
            }
        }

        //引擎版本
        public string EngineVersion { get; set; }

        //设备名称
        public string DeviceName { get; set; }

        //设备系统版本
        public string DeviceSystem { get; set; }

        //数位屏触控设备的分辨率
        public string ResolvingPower { get; set; }

        //Dpi
        public int Dpi { get; set; }


        //用户标记-状态
        public int status;
        public int Status
        {
            get => status;
            set
            {
                status = value;

                // Only 1 means marked; every other value, including 0 and 2, shows as unmarked.
                if (status == 1)
                {
                    StatusDisPlay = "已标注";
                }
                else
                {
                    StatusDisPlay = "未标注";
                }
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// 标注状态-仅供界面显示使用
        /// </summary>
        private string statusDisPlay;
        public string StatusDisPlay
        {
            get => statusDisPlay;
            set
            {
                statusDisPlay = value;
                OnPropertyChanged("StatusDisPlay");
            }
        }

        //用户标记-标记的时间
        private string markTime;
        public string MarkTime
        {
            get => markTime;
            set
            {
                markTime = value;
                OnPropertyChanged("MarkTime");
            }
        }

        //是否选择该行--绑定列表中复选框
        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// 是否选择-简单
        /// </summary>
        private bool isSelectedSimple = false;
        /// <summary>
        /// 是否选择-简单
        /// </summary>
        public bool IsSelectedSimple
        {
            get => isSelectedSimple;
            set
            {
                isSelectedSimple = value;
                // Only a true value writes Difficulty. Clearing the box leaves Difficulty
                // unchanged, and the other two difficulty flags are not cleared here, so the last
                // box checked decides the level.
                if (isSelectedSimple)
                {
                    this.Difficulty = 0;
                }
                //为了动态更新
                OnPropertyChanged("IsSelectedSimple");
            }
        }

        /// <summary>
        /// 是否选择-普通
        /// </summary>
        private bool isSelectedOrdinary = false;
        /// <summary>
        /// 是否选择-普通
        /// </summary>
        public bool IsSelectedOrdinary
        {
            get => isSelectedOrdinary;
            set
            {
                isSelectedOrdinary = value;
                if (isSelectedOrdinary)
                {
                    // Same pattern as the simple flag, writing level 1 when checked.
                    this.Difficulty = 1;
                }
                //为了动态更新
                OnPropertyChanged("IsSelectedOrdinary");
            }
        }


        /// <summary>
        /// 是否选择-难点
        /// </summary>
        private bool isSelectedDifficulty = false;
        /// <summary>
        /// 是否选择-难点
        /// </summary>
        public bool IsSelectedDifficulty
        {
            get => isSelectedDifficulty;
            set
            {
                isSelectedDifficulty = value;
                if (isSelectedDifficulty)
                {
                    // Same pattern again, writing level 2 when checked. Checking several boxes in
                    // turn leaves the level of the last one.
                    this.Difficulty = 2;
                }
                //为了动态更新
                OnPropertyChanged("IsSelectedDifficulty");
            }
        }
        private string imagesPath;
        public string ImagesPath
        { 
            get => imagesPath;
            set
            {
                imagesPath = value;
                OnPropertyChanged("ImagesPath");
            }
        }



        /// <summary>
        /// 表格中对应行的高度
        /// </summary>
        private int expectedResultsRowHeight;
        /// <summary>
        /// 表格中对应行的高度
        /// </summary>
        public int ExpectedResultsRowHeight
        {
            get => expectedResultsRowHeight;
            set
            {
                expectedResultsRowHeight = value;
                OnPropertyChanged("ExpectedResultsRowHeight");
            }
        }

        /// <summary>
        /// 表格中字符的大小
        /// </summary>
        private int expectedResultsFontSize;
        /// <summary>
        /// 表格中字符的大小
        /// </summary>
        public int ExpectedResultsFontSize
        {
            get => expectedResultsFontSize;
            set
            {
                expectedResultsFontSize = value;
                OnPropertyChanged("ExpectedResultsFontSize");
            }
        }

        /// <summary>
        /// 期望结果下拉列表
        /// </summary>
        private List<ComboBoxItemModel<string>> listExpectedResults;
        /// <summary>
        /// 期望结果下拉列表
        /// </summary>
        public List<ComboBoxItemModel<string>> ListExpectedResults
        {
            // Replacing the list does not change SelectedExpectedResults or ExpectedResults; the
            // three are kept separately.
            get => listExpectedResults;
            set
            {
                listExpectedResults = value;
                OnPropertyChanged("ListExpectedResults");
            }
        }

        /// <summary>
        /// 选中的一个期望结果
        /// </summary>
        private ComboBoxItemModel<string> selectedExpectedResults;
        /// <summary>
        /// 选中的一个期望结果
        /// </summary>
        public ComboBoxItemModel<string> SelectedExpectedResults
        {
            get => selectedExpectedResults;
            set
            {
                // Choosing an item only stores it; ExpectedResults and its display text are not
                // updated from the selection here.
                selectedExpectedResults = value;
                OnPropertyChanged("SelectedExpectedResults");
            }
        }

        /// <summary>
        /// 期望结果的展示数据
        /// </summary>
        public string expectedResultsDisPlayValue;
        /// <summary>
        /// 期望结果的展示数据
        /// </summary>
        public string ExpectedResultsDisPlayValue
        {
            get => expectedResultsDisPlayValue;
            set
            {
                expectedResultsDisPlayValue = value;
                OnPropertyChanged("ExpectedResultsDisPlayValue");
            }
        }

        /// <summary>
        /// 识别结果的展示数据
        /// </summary>
        public string recognitionResultsDisPlayValue;
        /// <summary>
        /// 识别结果的展示数据
        /// </summary>
        public string RecognitionResultsDisPlayValue
        {
            get => recognitionResultsDisPlayValue;
            set
            {
                recognitionResultsDisPlayValue = value;
                OnPropertyChanged("RecognitionResultsDisPlayValue");
            }
        }

        /// <summary>
        /// 设置问题难度描述
        /// </summary>
        private void SetDifficultyDisplayValue()
        {
            // Unknown levels, for example 5 or -1, fall back to the simple label, the same as 0.
            switch (Difficulty)
            {
                case 0: DifficultyDisplay = "简单"; break;
                case 1: DifficultyDisplay = "普通"; break;
                case 2: DifficultyDisplay = "困难"; break;
                default: DifficultyDisplay = "简单"; break;
            }
        }

        /// <summary>
        /// These are parallel lists: index i of displayArray is the label for the code at index i
        /// of valueArray, so both are always appended together.
        /// </summary>
        List<string> displayArray = new  List<string>();
        List<string> valueArray = new List<string>();

        public RecognizeTableModel()
        {
            // Splits the configured text on CRLF or LF, trims each line and drops blank ones. A
            // null LanguageDisplayAndValue would throw here and stop the row from being built.
            List<string> lines = languageConfig.LanguageDisplayAndValue.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None).Select(p =>
            {
                return p.Trim();
            }).Where(p =>
            {
                return !string.IsNullOrEmpty(p);
            }).ToList();

            foreach (string item in lines)
            {
                // Each line must be label=code. For example, " English = en " gives "English" and
                // "en". A line without '=' has a single part, so indexing [1] throws, and any text
                // after a second '=' is ignored.
                List<string> displayAndValue = item.Split('=').Select(p =>
                {
                    return p.Trim();
                }).ToList();

                displayArray.Add(displayAndValue[0]);
                valueArray.Add(displayAndValue[1]);
            }
        }

        /// <summary>
        /// 将值转换为中文表示
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>中文数据</returns>
        private string getResultDisplayValue(string value)
        {
            string result;
            // A null or non-numeric value leaves selectValue at 0, so for the gesture and shape
            // types it maps to entry 0 rather than to the raw text.
            int.TryParse(value, out int selectValue);

            //手势识别库
            if (RecognizeDatabaseeType == DatabaseTypeEnum.GestureRecognize)
            {
                //对应上期望结果描述
                string[] itemSource = new string[] { "", "删除", "圆(框选)", "插入空格(向下直线)", "删除空格(向上直线)", "插入文字(开口向上折线)", "插入文字(开口向下折线)", "回车功能(90度横折线)", "Tab功能键(横线加箭头)", "矩形(框选)", "横线(框选)" };
                // The gesture table has 11 entries; values outside 0 to 10 return the input string
                // unchanged.
                if (selectValue < 0 || selectValue >= itemSource.Length)
                {
                    result = value;
                }
                else
                {
                    result = itemSource[selectValue];
                }
            }
            //形状识别库
            else if (RecognizeDatabaseeType == DatabaseTypeEnum.ShapeRecognize)
            {
                //对应上期望结果描述
                string[] itemSource = { "", "直线", "圆形/椭圆形", "折线(仅一个折角,如V)", "", "", "矩形/斜矩形", "平行四边形", "", "菱形", "等腰三角形" , "等边三角形", "正五角星" , "正五边形" , "抛物线", "直线起点带箭头", "直线末端带箭头" , "直线起点末端都带箭头" , "抛物线起点带箭头" , "抛物线末端带箭头" , "抛物线起点末端都带箭头" , "心形", "云朵", "普通四边形", "普通三角形" };
                // The shape table has 25 entries; values outside 0 to 24 return the input string
                // unchanged.
                if (selectValue < 0 || selectValue >= itemSource.Length)
                {
                    result = value;
                }
                else
                {
                    result = itemSource[selectValue];
                }
            }
            else
            {
                // Any other database type, including None and Recognize, returns the input as is,
                // null included.
                result = value;
            }
            return result;
        }
    }
}
