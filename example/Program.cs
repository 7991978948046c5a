/*
 * Reads an engine config XML with XmlHelper.DecodeXML and prints its entries. It then builds one
 * RecognizeTableModel row and one ImportDbFileModel from the remaining arguments and prints the
 * labels those models derive. The database type name, the code and the language code together
 * decide which labels appear.
 */
using Dalvovik.Windows.TestTools.Models;
using Dalvovik.Windows.TestTools.Models.ComboBoxModels;
using Dalvovik.Windows.TestTools.Models.Enum;
using Dalvovik.Windows.XmlConfigration;
using Dalvovik.Windows.XmlConfigration.Model;
using System;

namespace Dalvovik.Windows.TestTools.Example
{
    /// <summary>
    /// 示例: dotnet run --project example -- example/EngineConfig.xml ShapeRecognize 6 zh
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Four arguments are needed; with fewer, the usage line is printed and no file is
            // read.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: <engine config xml> <DatabaseTypeEnum name> <code> <language>");
                return;
            }

            var engineConfig = XmlHelper.DecodeXML<XmlRecognitionConfig>(args[0]);
            // A null result is only reported; the label part below still runs without the engine
            // config.
            if (engineConfig == null)
            {
                Console.WriteLine($"engine config {args[0]} could not be read");
            }
            else
            {
                foreach (var info in engineConfig.recognitionConfigInfos)
                {
                    Console.WriteLine($"engine {info.ID}: {info.langName} {info.engineName} {info.typeName}");
                }
            }

            // Enum.Parse throws ArgumentException when args[1] names no DatabaseTypeEnum member,
            // and by default the match is case-sensitive.
            var databaseType = Enum.Parse<DatabaseTypeEnum>(args[1]);
            var row = new RecognizeTableModel { RecognizeDatabaseeType = databaseType };
            row.ExpectedResults = args[2];
            row.Language = args[3];
            var file = new ImportDbFileModel { DataBaseDbType = databaseType };
            // args[2] feeds both ExpectedResults and the file type's SelectedModel, so two of the
            // printed labels come from the same code.
            file.FileType = new ComboBoxItemModel<string> { SelectedModel = args[2] };

            Console.WriteLine($"ExpectedResultsDisPlayValue: {row.ExpectedResultsDisPlayValue}");
            Console.WriteLine($"LanguageDisplayContent: {row.LanguageDisplayContent}");
            Console.WriteLine($"FileTypeDisPlayValue: {file.FileTypeDisPlayValue}");
        }
    }
}
