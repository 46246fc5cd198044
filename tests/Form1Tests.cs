/*
 * Drives the real Form1 through its controls, as a user would. Each test builds Error_<digits>.zip
 * archives in a fresh temp folder, puts a path in a text box and clicks Create Excel, then checks
 * the status label and the workbook that ClosedXML reads back. A timer closes every other open
 * form while the click runs. The assembly attribute stops tests from running in parallel, since
 * Application.OpenForms is shared across the whole process and one test's sweep could close
 * another test's forms.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alarm_Key_History_Merge.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The two header lines that KeyHistory.txt and AlarmHistory.txt must share; the first test
        /// expects them copied into cells A1 and A2.
        /// </summary>
        private const string Header = "SERIAL NUMBER: 1234567\r\nSOFTWARE VERSION: 100.17.000.1000\r\n";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and Dispose
        /// deletes it along with everything written into it.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // PerformClick does nothing on a button that cannot be selected, and that needs the
            // form to be shown.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(dir, true);
        }

        // Writes Error_<digits>.zip with the given entry names and texts, in pairs.
        private string Zip(string digits, params string[] entries)
        {
            string path = Path.Combine(dir, "Error_" + digits + ".zip");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // Entries come as name and text pairs, so the array must hold an even count.
                for (int i = 0; i < entries.Length; i += 2)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entries[i]).Open()))
                    {
                        writer.Write(entries[i + 1]);
                    }
                }
            }
            return path;
        }

        private string HistoryZip(string digits, string keyText, string alarmText)
        {
            return Zip(digits, "KeyHistory.txt", keyText, "AlarmHistory.txt", alarmText);
        }

        private Control Find(string name)
        {
            // Looks up only direct children of the form by their Name, so a control nested in a
            // panel gives null.
            return form.Controls[name];
        }

        // Clicks Create Excel with the zip's path in its box, closing each message box it shows.
        private string CreateExcel(string zipPath)
        {
            Find("ZipFolder").Text = zipPath;
            // A Windows Forms timer ticks on this thread, so it can fire only while the click
            // handler runs a message loop, such as that of a modal dialog; each tick then closes
            // every open form except the main one.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, because closing one changes OpenForms during the
                // loop.
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    other.Close();
                }
            };
            timer.Start();
            ((Button)Find("CreateExcel")).PerformClick();
            timer.Stop();
            // The loading label reports the outcome, so tests read success from its text.
            return Find("loading").Text;
        }

        [Fact]
        public void CreateExcelMergesKeysAndAlarmsByTime()
        {
            // The key line stamped 03:44:09 comes before the one stamped 03:44:05, so the expected
            // row order shows that rows are sorted by time, not by their order in the file.
            string zip = HistoryZip("091317034407",
                Header + "1\tK\t83\t0\tREMOTE\t2017/09/13 03:44:09\r\n1\tK\t1\t0\tNO_SOURCE_SPECIFIED\t2017/09/13 03:44:05\r\n",
                Header + "108\tSERVO OVERLOAD\t2017/09/13 03:44:07\r\n");

            string label = CreateExcel(zip);

            // With no destination folder set, the workbook goes into a folder named after the zip,
            // beside it, and is named AlarmKeyExcel_ plus the zip's digits.
            string saved = Path.Combine(dir, "Error_091317034407", "AlarmKeyExcel_091317034407.xlsx");
            Assert.StartsWith("Excel file saved as: ", label);
            Assert.EndsWith("AlarmKeyExcel_091317034407.xlsx", label);
            using (XLWorkbook book = new XLWorkbook(saved))
            {
                IXLWorksheet ws = book.Worksheet(1);
                Assert.Equal("SERIAL NUMBER: 1234567", ws.Cell(1, 1).GetString());
                Assert.Equal("SOFTWARE VERSION: 100.17.000.1000", ws.Cell(2, 1).GetString());
                Assert.Equal("Key Stroke", ws.Cell(4, 5).GetString());
                // Rows 5 to 7 hold the three events at 03:44:05, 03:44:07 and 03:44:09, and row 8
                // stays empty.
                Assert.Equal(new[] { "KEY", "ALARM", "KEY", "" }, Enumerable.Range(5, 4).Select(r => ws.Cell(r, 1).GetString()));
                Assert.Equal(new DateTime(2017, 9, 13, 3, 44, 5), ws.Cell(5, 2).GetDateTime());
                // Code 1 is the first key, RESET, and NO_SOURCE_SPECIFIED is left out; code 83 is
                // ATC FWD on a mill, with its REMOTE source appended after a comma.
                Assert.Equal("RESET", ws.Cell(5, 5).GetString());
                Assert.Equal("108", ws.Cell(6, 3).GetString());
                Assert.Equal("SERVO OVERLOAD", ws.Cell(6, 4).GetString());
                Assert.Equal("ATC FWD, REMOTE", ws.Cell(7, 5).GetString());
            }
        }

        [Fact]
        public void CreateExcelSavesNothingForAMissingZipMissingFilesDifferingHeadersOrAMalformedLine()
        {
            string good = Header + "108\tSERVO OVERLOAD\t2017/09/13 03:44:07\r\n";
            // Four inputs that must fail: a zip that does not exist, a zip without the two history
            // files, histories whose serial numbers differ, and a key line with only three fields.
            string[] zips =
            {
                Path.Combine(dir, "Error_1.zip"),
                Zip("2", "Other.txt", good),
                HistoryZip("3", good, "SERIAL NUMBER: 7654321\r\nSOFTWARE VERSION: 100.17.000.1000\r\n"),
                HistoryZip("4", Header + "1\tK\t83\r\n", good)
            };

            foreach (string zip in zips)
            {
                Assert.DoesNotContain("saved as", CreateExcel(zip));
            }
            // No .xlsx anywhere under the temp folder shows that none of the four runs wrote a
            // workbook.
            Assert.Empty(Directory.GetFiles(dir, "*.xlsx", SearchOption.AllDirectories));
        }

        [Fact]
        public void DestinationFolderServesEveryRunAndAnExistingWorkbookStays()
        {
            string dest = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            // A set DestPath sends every run's workbook into that one folder instead of beside
            // each zip.
            Find("DestPath").Text = dest;
            // Histories holding only the headers still produce a workbook.
            string first = HistoryZip("1", Header, Header);

            CreateExcel(first);
            CreateExcel(HistoryZip("2", Header, Header));

            string firstSaved = Path.Combine(dest, "AlarmKeyExcel_1.xlsx");
            Assert.True(File.Exists(Path.Combine(dest, "AlarmKeyExcel_2.xlsx")));
            // Backdating the first workbook and running its zip again shows that the run leaves an
            // existing file untouched.
            File.SetLastWriteTime(firstSaved, new DateTime(2000, 1, 1));
            CreateExcel(first);
            Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTime(firstSaved));
        }

        [Fact]
        public void CreateExcelIsEnabledOnlyWhileTheZipBoxHoldsText()
        {
            // The button follows each change to the box: enabled for any text, disabled when the
            // box is empty.
            Find("ZipFolder").Text = "x";
            Assert.True(Find("CreateExcel").Enabled);
            Find("ZipFolder").Text = "";
            Assert.False(Find("CreateExcel").Enabled);
        }

        [Fact]
        public void KeyDictionaryNamesKeysByMachineAndKeepsUnknownCodes()
        {
            KeyDictionary dict = new KeyDictionary();

            // Code 83 is labelled differently on a mill and on a lathe; code 999 lies outside the
            // table and comes back unchanged.
            Assert.Equal("ATC FWD", dict.getKey("83", true));
            Assert.Equal("TURRET FWD", dict.getKey("83", false));
            Assert.Equal("999", dict.getKey("999", false));
        }
    }
}
