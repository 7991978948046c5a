/*
 * Checks the labels and derived values that RecognizeTableModel and ImportDbFileModel compute from
 * their raw properties, and the PropertyChanged notifications ImportDbFileModel raises. Each test
 * sets raw properties, then compares the derived properties with the expected text or numbers.
 */
using Dalvovik.Windows.TestTools.Models;
using Dalvovik.Windows.TestTools.Models.ComboBoxModels;
using Dalvovik.Windows.TestTools.Models.Enum;
using System.Collections.Generic;
using Xunit;

namespace Dalvovik.Windows.Tests
{
    public class TableModelTests
    {
        [Fact]
        public void LanguageShowsTheLabelFromTheShippedConfigAndKeepsItForAnUnknownCode()
        {
            var row = new RecognizeTableModel { Language = "en" };
            Assert.Equal("英文", row.LanguageDisplayContent);

            // An unknown code such as "xx" is expected to leave the label of the previous code in
            // place, neither clearing it nor showing the code.
            row.Language = "xx";
            Assert.Equal("英文", row.LanguageDisplayContent);
        }

        /// <summary>
        /// For the gesture and shape types a numeric code maps to a label. Code "15" with the
        /// gesture type, and any code with Recognize, fall back to the code itself. All three label
        /// properties must agree for the same type and code.
        /// </summary>
        [Theory]
        [InlineData(DatabaseTypeEnum.GestureRecognize, "2", "圆(框选)")]
        [InlineData(DatabaseTypeEnum.ShapeRecognize, "6", "矩形/斜矩形")]
        [InlineData(DatabaseTypeEnum.GestureRecognize, "15", "15")]
        [InlineData(DatabaseTypeEnum.Recognize, "字", "字")]
        public void ResultLabelsFollowTheDatabaseType(DatabaseTypeEnum type, string code, string label)
        {
            var row = new RecognizeTableModel { RecognizeDatabaseeType = type, ExpectedResults = code, RecognitionResults = code };
            var file = new ImportDbFileModel { DataBaseDbType = type, FileType = new ComboBoxItemModel<string> { SelectedModel = code } };

            Assert.Equal(label, row.ExpectedResultsDisPlayValue);
            Assert.Equal(label, row.RecognitionResultsDisPlayValue);
            Assert.Equal(label, file.FileTypeDisPlayValue);
        }

        [Fact]
        public void BackTestResultsLabelDependsOnTheRecognitionResult()
        {
            // Before RecognitionResults is set, the label is "未回测" even though BackTestResults is
            // 1. Once a result exists, the values 1, 0 and null each give a different label.
            var row = new RecognizeTableModel { BackTestResults = 1 };
            Assert.Equal("未回测", row.BackTestResultsDisplayContent);

            row.RecognitionResults = "a";
            // BackTestResults is assigned again after RecognitionResults, so the expected label
            // reflects both values.
            row.BackTestResults = 1;
            Assert.Equal("正确", row.BackTestResultsDisplayContent);
            row.BackTestResults = 0;
            Assert.Equal("错误", row.BackTestResultsDisplayContent);
            row.BackTestResults = null;
            Assert.Equal("已回测", row.BackTestResultsDisplayContent);
        }

        [Fact]
        public void CheckBoxesSetDifficultyAndSampleLabels()
        {
            var row = new RecognizeTableModel { IsSelectedOrdinary = true };
            Assert.Equal(1, row.Difficulty);
            Assert.Equal("普通", row.DifficultyDisplay);

            // Checking the difficult box after the ordinary one, without unchecking it, is
            // expected to give Difficulty 2, so the later box wins.
            row.IsSelectedDifficulty = true;
            Assert.Equal(2, row.Difficulty);
            Assert.Equal("困难", row.DifficultyDisplay);

            row.IsSelectedHandWritingVersion = true;
            Assert.Equal("有效样本", row.HandWritingVersionDisplayContent);
            row.IsSelectedHandWritingVersion = false;
            Assert.Equal("无效样本", row.HandWritingVersionDisplayContent);
        }

        [Fact]
        public void ImportDbFileModelDerivesProgressAndButtonsAndRaisesPropertyChanged()
        {
            // RecordsTotal is set in the initializer before the handler is attached, so its
            // notifications are not in the recorded list.
            var file = new ImportDbFileModel { DataBaseDbType = DatabaseTypeEnum.GestureRecognize, RecordsTotal = 120 };
            var changed = new List<string>();
            file.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            file.FileType = new ComboBoxItemModel<string> { SelectedModel = "9" };
            file.CompletedRecordCount = 37;
            file.BeginBackTestingEnabled = false;

            Assert.Equal("矩形(框选)", file.FileTypeDisPlayValue);
            // Progress is CompletedRecordCount over RecordsTotal: 37 and 120 give "37/120".
            Assert.Equal("37/120", file.Progress);
            // Clearing BeginBackTestingEnabled is expected to make AgainBackTestingEnabled true.
            Assert.True(file.AgainBackTestingEnabled);
            // Each derived property is expected to be raised before the property that was set, for
            // example FileTypeDisPlayValue before FileType and Progress before
            // CompletedRecordCount. Reordering the notifications in the models breaks this
            // assertion.
            Assert.Equal(new[] { "FileTypeDisPlayValue", "FileType", "Progress", "CompletedRecordCount", "AgainBackTestingEnabled", "BeginBackTestingEnabled" }, changed);
        }
    }
}
