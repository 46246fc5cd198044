/*
 * Turns a zipped error folder into an Excel sheet that merges its key-press and alarm histories in
 * time order. The user picks the zip and an optional destination. CreateExcel_Click extracts the
 * zip beside itself and works out the workbook path and the two history paths. It stores them in
 * fields that AddFilesToExcel and CreateSaveExcelFile then read, so those fields must be set
 * first. AddFilesToExcel checks that both text files share the same two header lines, turns each
 * later tab-separated line into a Row, and sorts the rows by timestamp; CreateSaveExcelFile writes
 * them through Excel interop, saves the workbook and leaves Excel open on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO.Compression;

namespace Alarm_Key_History_Merge
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by CreateExcel_Click on each run, before AddFilesToExcel reads them.
        /// </summary>
        private string AlarmHistoryPath;
        private string KeyHistoryPath;
        private string ExcelPath;
        /// <summary>
        /// Zip path without its extension; it is both the extraction folder and, through its last
        /// underscore piece, the source of the output name.
        /// </summary>
        private string unzipped;
        private DateTime current = DateTime.Now;

        public Form1()
        {
            InitializeComponent();
            // The designer fills ZipFolder with a placeholder before TextChanged is wired up, so
            // the button stays disabled until the user changes that text.
            CreateExcel.Enabled = false;
        }

        private void ZipButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog Zipfile = new OpenFileDialog();
            Zipfile.Filter = "Compressed (zipped) Folder (*.zip)|*.zip";
            Zipfile.FilterIndex = 2;
            Zipfile.RestoreDirectory = true;

            if (Zipfile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // OpenFile only checks that the file can be read; the stream closes at the
                    // end of the block.
                    using Stream zipStream = Zipfile.OpenFile();
                    if (zipStream != null)
                    {
                        ZipFolder.Text = Zipfile.FileName;
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show("Error: Could not read file. Original error: " + error.Message);
                }
            }
        }

        /// <summary>
        /// Any non-empty text enables the button, placeholder included; whether the file exists is
        /// checked only when the button is clicked.
        /// </summary>
        private void ZipFolder_TextChanged(object sender, EventArgs e)
        {
            if (ZipFolder.Text != "")
            {
                CreateExcel.Enabled = true;
            }
            else
            {
                CreateExcel.Enabled = false;
            }
        }

        private void DestButton_Click(object sender, EventArgs e)
        {
            // Opens the folder picker in the zip's own folder when the typed path names a real
            // file.
            if (File.Exists(ZipFolder.Text))
            {
                folderBrowserDialog1.SelectedPath = Path.GetDirectoryName(ZipFolder.Text);
            }

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                DestPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void CreateExcel_Click(object sender, EventArgs e)
        {
            if (File.Exists(ZipFolder.Text))
            {

                // ChangeExtension with null strips the extension, so a.zip in folder d becomes
                // d\a, which is where the zip is extracted.
                unzipped = Path.ChangeExtension(ZipFolder.Text, null);
                // The text after the last underscore in the zip's name becomes the file-name
                // suffix, e.g. "091317034407". With no underscore the whole name is used.
                string[] unzippedParsed = Path.GetFileName(unzipped).Split('_');
                // Index of the last split piece; Split returns at least one element, so l is never
                // negative.
                int l = unzippedParsed.Length - 1;

                //unzip
                if (!Directory.Exists(unzipped))
                {
                    // An existing folder of that name is reused as is, so a later run neither
                    // extracts again nor refreshes its contents.
                    ZipFile.ExtractToDirectory(ZipFolder.Text, unzipped);
                }

                //Destination Directory Entered & Excel File Name
                if (Directory.Exists(DestPath.Text))
                {
                    // DestPath keeps its placeholder unless the user picked or typed a folder;
                    // only an existing directory is used, otherwise the workbook goes into the
                    // extraction folder.
                    ExcelPath = DestPath.Text + "\\" + "AlarmKeyExcel_" + unzippedParsed[l] + ".xlsx";
                }
                else
                {
                    ExcelPath = unzipped + "\\" + "AlarmKeyExcel_" + unzippedParsed[l] + ".xlsx";
                }

                // An existing workbook is never overwritten; the run stops before any history file
                // is read.
                if (File.Exists(ExcelPath))
                {
                    MessageBox.Show("Excel Already Exists. File Not Saved");
                    return;
                }

                // Both history files are expected at the top level of the extracted folder.
                AlarmHistoryPath = unzipped + "\\" + "AlarmHistory.txt";
                KeyHistoryPath = unzipped + "\\" + "KeyHistory.txt";

                //AlarmHistory & KeyHistory Exists
                if (File.Exists(AlarmHistoryPath) && File.Exists(KeyHistoryPath))
                {
                    try
                    {
                        loading.Text ="Creating Excel.. Please Wait...";
                        // The work runs on the UI thread, so the label is repainted before it starts.
                        loading.Refresh();
                        Cursor.Current = Cursors.WaitCursor;
                        AddFilesToExcel();
                        Cursor.Current = Cursors.Default;
                        // Header lines that differ save nothing, so the label names no file then.
                        loading.Text = File.Exists(ExcelPath) ? "Excel file saved as: " + ExcelPath : "";
                    }
                    catch (Exception p)
                    {
                        // Parsing and Excel errors from AddFilesToExcel land here; the message
                        // shows the whole exception text, stack trace included.
                        MessageBox.Show("Program error: " + p);
                    }
                }
                else
                {
                    MessageBox.Show(ZipFolder.Text + "\nFolder does not contain Alarm and Key files.");
                    return;
                }

            }
            else
            {
                MessageBox.Show(ZipFolder.Text + "\nFolder do not exist.");
            }
        }

        /// <summary>
        /// Reads both histories in full, so the whole merged list is held in memory before Excel is
        /// started.
        /// </summary>
        private void AddFilesToExcel()
        {
            List<Row> list = new List<Row>();
            using StreamReader sr_Key = new StreamReader(KeyHistoryPath);
            using StreamReader sr_Alarm = new StreamReader(AlarmHistoryPath);
            KeyDictionary dict = new KeyDictionary();

     
            // The first two lines of each file are headers and both pairs must match exactly; a
            // missing line reads as null and matches only another null.
            string key1 = sr_Key.ReadLine();
            string key2 = sr_Key.ReadLine();
            string alarm1 = sr_Alarm.ReadLine();
            string alarm2 = sr_Alarm.ReadLine();

            //Check Versions and Serial Numbers
            if (alarm1 == key1 && alarm2 == key2)
            {
                string line;
                string[] items;
                Row row;

                //Creating Rows
                while ((line = sr_Key.ReadLine()) != null)
                {
                    // Key lines use tab field 2 for the key code, 4 for the control and 5 for the
                    // timestamp; a line with fewer than six fields throws and aborts the whole
                    // run.
                    items = line.Split('\t');

                    row = new Row();
                    row.setType("KEY");
                    row.setAlarmNum("");
                    row.setDateTime(items[5]);
                    row.setKeyStroke(items[2], items[4],dict,Mill.Checked);

                    list.Add(row);
                }

                string[] items2;
                Row row2;

                //Creating Rows
                while ((line = sr_Alarm.ReadLine()) != null)
                {
                    // Alarm lines use field 0 for the number, 1 for the description and 2 for the
                    // timestamp.
                    items2 = line.Split('\t');

                    row2 = new Row();
                    row2.setType("ALARM");
                    row2.setAlarmNum(items2[0]);
                    row2.setDateTime(items2[2]);
                    row2.setDescription(items2[1]);


                    list.Add(row2);
                }

                // OrderBy is a stable sort, so rows with equal timestamps keep key rows ahead of
                // alarm rows, each in file order.
                List<Row> sortList = list.OrderBy(row3 => row3.getDateTime()).ToList();

                CreateSaveExcelFile(sortList,key1,key2);
            }
            else
            {
                MessageBox.Show("Alarm file and History file do not belong to the same Serial Number or Version.");
            }
        }

        /// <summary>
        /// Lays the sheet out with the two header lines in A1 and A2, row 3 empty, column titles in
        /// row 4 and one row per entry from row 5.
        /// </summary>
        private void CreateSaveExcelFile(List<Row> sortedList, string sNum,string vNum)
        {
            //Create Excel
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

            if (excelApp == null)
            {
                MessageBox.Show("Excel is not properly installed!!");
                return;
            }

            //Open Worksheet
            Microsoft.Office.Interop.Excel.Workbook wb = excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];

            if (ws == null)
            {
                MessageBox.Show("Excel is not properly installed!!");
                return;
            }
            FormatExcelWS(ws);

            ws.Cells[1,1] = sNum;
            ws.Cells[2, 1] = vNum;

            for(int i =0; i < sortedList.Count;i++)
            {
                // Entry i goes to sheet row i + 5, so entry 0 lands directly under the titles.
                int temp = i + 5;
                ws.Cells[temp, 1] = sortedList[i].getType();
                ws.Cells[temp, 2] = sortedList[i].getDateTime();
                ws.Cells[temp, 3] = sortedList[i].getAlarmNum();
                
                // Key rows fill column 5 and alarm rows column 4; column 3 stays blank for keys
                // because their alarm number is an empty string.
                if (sortedList[i].getType() == "KEY")
                {
                    ws.Cells[temp, 5] = sortedList[i].getKeyStroke();
                }
                else
                {
                    ws.Cells[temp, 4] = sortedList[i].getAlarmDescription();
                }
            }

            //Save Excel, and Show
            wb.SaveAs(ExcelPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // Excel is shown rather than quit, so the saved workbook stays open for the user.
            excelApp.Visible = true;

            // Releasing the COM wrappers drops this program's references; the visible Excel
            // instance keeps running under the user's control.
            Marshal.ReleaseComObject(ws);
            Marshal.ReleaseComObject(wb);
            Marshal.ReleaseComObject(excelApp);
        }

        private void FormatExcelWS(Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            ws.Columns[1].ColumnWidth = 10;
            ws.Columns[2].ColumnWidth = 15;
            ws.Columns[3].ColumnWidth = 10;
            ws.Columns[4].ColumnWidth = 50;
            ws.Columns[5].ColumnWidth = 40;


            //Col Titles
            ws.Cells[4, 1] = "Type";
            ws.Cells[4, 2] = "Date Time";
            ws.Cells[4, 3] = "Alarm #";
            ws.Cells[4, 4] = "Alarm Description";
            ws.Cells[4, 5] = "Key Stroke";
            ws.Cells[4, 5].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            //Bold Col Titles
            ws.Cells[4, 1].EntireRow.Font.Bold = true;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Alarm_Key_History_Merge \n" +
                "\nINPUT:\n" +
                "- Zipped Error folder created from a \"Shift F3\"(ex. Error_091317034407)\n" +
                "  Zipped folder must contain AlarmHistory.txt and KeyHistory.txt\n" +
                "- Select Mill or Lathe\n" +
                "- Desination Folder (Optional)\n" +
                "\nOUTPUT:\n" +
                "- Unzipped Error folder in same directory as zipped folder\n" +
                "- Excel sheet (ex. “AlarmKeyExcel_091317034407”) in unzipped folder\n" +
                "  or Destination folder if specified\n" +
                "\nPurpose:\n" +
                "- Excel sheet makes it easier to see what keys cause what alarms", "HELP");
        }
    }
    /// <summary>
    /// One merged history entry; type is "KEY" or "ALARM" and decides whether keyStroke or
    /// description is written to the sheet.
    /// </summary>
    public class Row
    {
        private string type;
        private DateTime dateTime;
        private string alarmNum;
        private string description;
        private string keyStroke;

        //Set Methods
        public void setType(string t)
        {
            this.type = t;
        }

        public void setDateTime(string dtString)
        {
            string[] dtParsed = dtString.Split(' ');
            // Keeps only the first two space-separated tokens, a date as yyyy/MM/dd and a time as
            // HH:mm:ss, and ignores anything after them; fewer tokens or another layout throw.
            this.dateTime = DateTime.ParseExact(dtParsed[0] + ' ' + dtParsed[1], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public void setAlarmNum(string aNum)
        {
            this.alarmNum = aNum;
        }
        public void setDescription(string descript)
        {
            this.description = descript;
        }

        public void setKeyStroke(string key, string control, KeyDictionary dict, Boolean isMill)
        {
            // isMill comes from the Mill radio button; the key code is translated through dict,
            // and that result starts the stroke text.
            this.keyStroke = dict.getKey(key, isMill);

            // A real control name is appended after a comma, so translated key K with control C
            // reads "K, C"; the marker value adds nothing.
            if (control != "NO_SOURCE_SPECIFIED")
            {
                this.keyStroke += ", " + control;
            }
        }

        //Get Methods
        public string getType()
        {
            return this.type;
        }

        public DateTime getDateTime()
        {
            return this.dateTime;
        }

        public string getAlarmNum()
        {
            return this.alarmNum;
        }

        public string getAlarmDescription()
        {
            return this.description;
        }

        public string getKeyStroke()
        {
            return this.keyStroke;
        }
    }
}
