/*
 * Keeps a table of weigh-ins, converts its weights between kilograms and pounds, computes a body
 * mass index for one checked row and draws a weight-over-weeks graph with hover tooltips. The
 * table is loaded from and saved to a pipe-separated text file in an archive directory. Startup
 * reads the last settings from the current user's registry and reloads that file, and closing
 * writes the table back and stores the settings again. The grid is the only store of readings, and
 * every action reads it directly. The Units field records which units the Weight column and the
 * height box are in, and plotting fills the axis fields and dataPoints, which the mouse handler
 * reads to show a reading's date and time.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using static System.Math;
using System.Collections.Generic;


namespace BodyWeight
{
    public partial class FrontPage : Form
    {
        /// <summary>
        /// Value stored in the registry in place of any setting that is blank or whitespace when
        /// the form closes.
        /// </summary>
        private string defaultFill = "";
        
        /// <summary>
        /// Units the Weight column and height box are held in; set by startup, Set Units and Update
        /// Data, and read by the BMI calculation, the conversion and the y-axis caption.
        /// </summary>
        private string Units = "Metric";        

        /// <summary>
        /// Highest and lowest weight of the latest plot, truncated to whole numbers;
        /// getBodyWeightData resets and recomputes both on every plot.
        /// </summary>
        private int maxValue = 180;
        private int minValue = 30;
        /// <summary>
        /// Weight range covered by the y axis: 1.3 times the highest and 0.7 times the lowest
        /// reading, recomputed by getBodyWeightData.
        /// </summary>
        private double maxAxisValue = 180;
        private double minAxisValue = 30;

        /// <summary>
        /// Pixel margins of the plot area inside the picture box; dataOffset is the gap between the
        /// y axis and week zero, so the first point does not sit on the axis line.
        /// </summary>
        private int leftOffset = 80;
        private int rightOffset = 20;
        private int bottomOffset = 50;
        private int topOffset = 30;
        private int dataOffset = 10;
        /// <summary>
        /// Number of intervals along the x axis. It keeps its value between plots, plotting can
        /// only shrink it to one more than the whole weeks covered, and loading a file resets it to
        /// 10.
        /// </summary>
        private int maxXAxisValue = 10;
        /// <summary>
        /// Weeks per x-axis interval, set on each plot so that maxXAxisValue intervals end at the
        /// latest reading.
        /// </summary>
        private float XAxisIncrement = 1f;
        /// <summary>
        /// Number of labelled y-axis intervals; the dashed gridlines are drawn at twice this
        /// density.
        /// </summary>
        private int yTicks = 18;

        /// <summary>
        /// Pixel centre and date-time text of every plotted point, rebuilt by drawPoints and
        /// searched by the mouse-move handler.
        /// </summary>
        private List<(PointF point, string message)> dataPoints = new List<(PointF, string)>();
        private ToolTip toolTip = new ToolTip();

        public FrontPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the named value as trimmed text, or an empty string when the value is absent, so
        /// callers can assign it to a text box directly.
        /// </summary>
        private string getRegistryKeyValue(RegistryKey key, string value)
        {
            string fill = "";

            if (key.GetValue(value) != null)
            {
                fill = key.GetValue(value).ToString().Trim();
            }
            else
            {
                fill = "";
            }

            return fill;
        }

        private bool loadApplicationData(string archiveDirectory)
        {
            bool ok = false;
            StreamReader rstream = null;
            string path = archiveDirectory;
            string file = textBoxFileToLoad.Text.Trim() + ".txt";

            path = Path.Combine(path, file);

            if (File.Exists(path))
            {
                rstream = new StreamReader(path);

                if (rstream != null)
                {
                    string readLine = "";
                    char[] separator = new char[] { '|' };

                    // Cleared only once the file has been opened, so a missing file leaves the
                    // current rows in place.
                    dataGridViewBodyWeight.Rows.Clear();
                    
                    // ReadLine runs before EndOfStream is tested; on an empty file it returns
                    // null, which the blank check skips.
                    do
                    {
                        readLine = rstream.ReadLine();

                        if (!string.IsNullOrWhiteSpace(readLine))
                        {
                            // Fields are taken in file order, so archiveApplicationData must write
                            // columns in grid order for a reload to restore the same cells.
                            string[] values = readLine.Split(separator);
                            string[] itemValues = new string[values.Length];
                            for (int iIndex = 0; iIndex < values.Length; iIndex++)
                            {
                                itemValues[iIndex] = values[iIndex].Trim();
                            }

                            dataGridViewBodyWeight.Rows.Add(itemValues);
                        }
                    } while (!rstream.EndOfStream);

                    rstream.Close();

                    ok = true;
                }
                else
                {
                    MessageBox.Show("It's not been possible to open the text archive file.");
                }
            }
            else
            {
                MessageBox.Show("No text archive file exists.");
            }

            return ok;
        }


        /// <summary>
        /// Restores the last session: each saved setting goes into its box, the units default to
        /// Metric when the saved text is blank or Metric, and the data file is reloaded only if an
        /// archive directory was stored. Without the registry key nothing is set and no file is
        /// read.
        /// </summary>
        private void FrontPage_Load(object sender, EventArgs e)
        {
            try
            {
                string fill = "";
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\BodyWeight");

                if (key != null)
                {
                    fill = getRegistryKeyValue(key, "BodyWeightArchiveDirectory");
                    textBoxArchiveDirectory.Text = fill;
                    textBoxFileToLoad.Text = getRegistryKeyValue(key, "BodyWeightFileToLoad");
                    textBoxTitle.Text = getRegistryKeyValue(key, "BodyWeightTitle");
                    textBoxGraphFileName.Text = getRegistryKeyValue(key, "BodyWeightGraphToPlotName");
                    comboBoxGraphFileType.Text = getRegistryKeyValue(key, "BodyWeightGraphToPlotFileType");
                    textBoxListFileName.Text = getRegistryKeyValue(key, "BodyWeightListToSaveFileName");
                    
                    string units = getRegistryKeyValue(key, "BodyWeightUnits");
                    comboBoxUnits.Text = units;
                    // Any other saved text is treated as Imperial, while the combo box still shows
                    // the saved text as it was.
                    if (units == "Metric" || string.IsNullOrWhiteSpace(units))
                    {
                        Units = "Metric";
                    }
                    else
                    {
                        Units = "Imperial";
                    }

                    textBoxHeight.Text = getRegistryKeyValue(key, "BodyWeightHeight");
                }
                // fill holds the stored archive directory and stays empty when the key is missing.
                if (!string.IsNullOrWhiteSpace(fill))
                {
                    loadApplicationData(fill);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabPageSetup_Click(object sender, EventArgs e)
        {

        }

        private void labelArchiveDirectory_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick the archive directory; cancelling the dialog leaves the current text
        /// unchanged.
        /// </summary>
        private void buttonSelectArchiveDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();

                folderDialog.ShowNewFolderButton = true;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxArchiveDirectory.Text = folderDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabPageData_Click(object sender, EventArgs e)
        {

        }

        private void tabPageGraph_Click(object sender, EventArgs e)
        {

        }

        private void textBoxGraphFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void labelSaveList_Click(object sender, EventArgs e)
        {

        }

        private void textBoxListFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void panelList_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Writes value under term, or defaultFill when value is blank, so every setting is
        /// rewritten on each close and a cleared box also clears the saved setting.
        /// </summary>
        private void setRegistryKeyValue(ref RegistryKey key, string term, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                key.SetValue(term, value);
            }
            else
            {
                key.SetValue(term, defaultFill);
            }
        }

        private bool archiveApplicationData(string archiveDirectory)
        {
            bool ok = false;

            string path = archiveDirectory;
            string file = textBoxFileToLoad.Text.Trim() + ".txt";

            path = Path.Combine(path, file);

            StreamWriter outStream = new StreamWriter(path, false);

            if (outStream != null)
            {
                for (int iRows = 0; iRows < dataGridViewBodyWeight.Rows.Count - 1; iRows++)
                {
                    string writeLine = "";

                    for (int iColumns = 0; iColumns < dataGridViewBodyWeight.Columns.Count - 1; iColumns++)
                    {
                        string value = "";
                        if (dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value == null)
                        {
                            value = "";
                        }
                        else
                        {
                            value = dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value.ToString().Trim();
                        }

                        // Columns.Count - 2 is the last column written, so no separator follows
                        // it; with five columns, Time (index 3) ends the line.
                        if (iColumns == (dataGridViewBodyWeight.Columns.Count - 2))
                        {
                            writeLine += value;
                        }
                        else
                        {
                            writeLine += value + "|";
                        }
                    }

                    outStream.WriteLine(writeLine);
                }

                ok = true;

                outStream.Close();
            }
            else
            {
                MessageBox.Show("Could not open a text file to write to, when backing up readings.");
            }

            return ok;
        }

        /// <summary>
        /// Decides where to archive on close. With a directory given it writes there. With none it
        /// asks, and only Yes archives, to a fixed directory that is created if needed and copied
        /// into the text box so closing also saves it to the registry. No or Cancel skips writing,
        /// still returns true and does not stop the form closing, so the readings are not written
        /// and no error message is shown.
        /// </summary>
        private bool controlArchivingApplicationData(ref string archiveDirectory)
        {
            bool ok = true;

            archiveDirectory = textBoxArchiveDirectory.Text.Trim();

            if (string.IsNullOrWhiteSpace(archiveDirectory))
            {
                DialogResult yesOrNo = MessageBox.Show("You have not supplied an archive directory, yet assignments have been done - ending now will mean some data of convenience is lost - do you want to continue and create a directory?", "Error message", MessageBoxButtons.YesNoCancel);

                if (yesOrNo == DialogResult.Yes)
                {
                    archiveDirectory = "c:\\Users\\BodyWeight\\ArchiveDirectory";
                    textBoxArchiveDirectory.Text = archiveDirectory;

                    if (!Directory.Exists(archiveDirectory))
                    {
                        Directory.CreateDirectory(archiveDirectory);
                    }

                    ok = archiveApplicationData(archiveDirectory);
                }
            }
            else
            {
                ok = archiveApplicationData(archiveDirectory);
            }

            return ok;

        }

        /// <summary>
        /// Archives the grid first, then stores every setting. An exception while archiving jumps
        /// straight to the catch, so the settings are not saved on that close.
        /// </summary>
        private void FrontPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string archiveDirectory = "";

                if (!controlArchivingApplicationData(ref archiveDirectory))
                {
                    MessageBox.Show("There was a problem archiving the application data.");
                }
                
                // CreateSubKey opens the key when it already exists, so this both creates the
                // settings on first close and updates them later.
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BodyWeight");

                if (key != null)
                {
                    setRegistryKeyValue(ref key, "BodyWeightArchiveDirectory", textBoxArchiveDirectory.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightFileToLoad", textBoxFileToLoad.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightTitle", textBoxTitle.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightGraphToPlotName", textBoxGraphFileName.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightGraphToPlotFileType", comboBoxGraphFileType.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightListToSaveFileName", textBoxListFileName.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightUnits", comboBoxUnits.Text.Trim());
                    setRegistryKeyValue(ref key, "BodyWeightHeight", textBoxHeight.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves the picture box as &lt;archiveDirectory&gt;/&lt;name&gt;&lt;type&gt;. A blank type
        /// defaults to .bmp; .png, .jpg and .bmp are written in the matching format, and any other
        /// type is refused before a file is written. DrawToBitmap captures the control as
        /// displayed, so without a plotted graph the file shows only the box's white background.
        /// </summary>
        private void buttonPrintGraph_Click(object sender, EventArgs e)
        {
            try
            {
                string path = textBoxArchiveDirectory.Text.Trim();
                string name = textBoxGraphFileName.Text.Trim();

                if (!string.IsNullOrWhiteSpace(path) && !string.IsNullOrWhiteSpace(name))
                {
                    string fileType = comboBoxGraphFileType.Text.Trim();
                    if (string.IsNullOrWhiteSpace(fileType))
                    {
                        fileType = ".bmp";
                    }
                    string file = name + fileType;

                    path = Path.Combine(path, file);
               
                    using (Bitmap bitmap = new Bitmap(pictureBoxBodyWeight.Width, pictureBoxBodyWeight.Height))
                    {
                        pictureBoxBodyWeight.DrawToBitmap(bitmap, new Rectangle(0, 0, pictureBoxBodyWeight.Width, pictureBoxBodyWeight.Height));

                        if (fileType == ".png")
                        {
                            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else if (fileType == ".jpg")
                        {
                            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else if (fileType == ".bmp")
                        {
                            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        else
                        {
                            // The return leaves the using block, so the bitmap is still disposed,
                            // and it skips the File Created message.
                            MessageBox.Show("The graph file type must be .png, .jpg or .bmp.");
                            return;
                        }
                    }

                    MessageBox.Show("File Created.");
                }
                else
                {
                    MessageBox.Show("An archive directory and print file name must be provided");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }            
        }

        /// <summary>
        /// Writes a readable list to &lt;archiveDirectory&gt;/&lt;list name&gt;.txt: the graph
        /// title, a header line, then the Week, Weight, Date and Time of each row separated by
        /// tabs. As in archiving, the placeholder row and the Selected column are left out. Both
        /// the directory and the list name must be non-blank.
        /// </summary>
        private void buttonSaveList_Click(object sender, EventArgs e)
        {
            try
            {
                string archiveDirectory = textBoxArchiveDirectory.Text.Trim();

                string fileName = textBoxListFileName.Text.Trim();
                if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(archiveDirectory))
                {
                    fileName = fileName + ".txt";
                    archiveDirectory = Path.Combine(archiveDirectory, fileName);

                    StreamWriter outStream = new StreamWriter(archiveDirectory, false);

                    if (outStream != null)
                    {
                        string outputLine = textBoxTitle.Text.Trim();
                        outStream.WriteLine(outputLine);
                        outputLine = "Index\tWeight\tDate\t\tTime";
                        outStream.WriteLine(outputLine);

                        for (int iRows = 0; iRows < dataGridViewBodyWeight.Rows.Count - 1; iRows++)
                        {
                            outputLine = "";

                            for (int iColumns = 0; iColumns < dataGridViewBodyWeight.Columns.Count - 1; iColumns++)
                            {
                                string value = "";
                                if (dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value == null)
                                {
                                    value = "";
                                }
                                else
                                {
                                    value = dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value.ToString().Trim();
                                }

                                // The first field starts the line and every later one, Time
                                // included, is preceded by a tab, e.g. 3\t81.2\t<date>\t07:45.
                                if (iColumns == 0)
                                {
                                    outputLine += value;
                                }
                                else if (iColumns == 3)
                                {
                                    outputLine += "\t" + value;
                                }
                                else
                                {
                                    outputLine += "\t" + value;
                                }
                            }

                            outStream.WriteLine(outputLine);
                        }

                        outStream.Close();

                        MessageBox.Show("List written.");
                    }
                    else
                    {
                        MessageBox.Show("Could not open a text file to write to, when backing up readings.");
                    }
                }
                else
                {
                    MessageBox.Show("A valid filename and archive directory must be provided.");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Converts every weight and the height when the combo box asks for units different from
        /// Units. Weights are multiplied by the factor and truncated, not rounded, to two decimals:
        /// 80 kg gives 80 × 2.20462 = 176.3696, and (int)17636.96 / 100 gives 176.36 lbs.
        /// Converting that back gives 79.99, so a round trip can lose a hundredth.
        /// </summary>
        private void buttonUpdateUnits_Click(object sender, EventArgs e)
        {
            try
            {
                double multiply = 1.0;
                double heightMultiply = 1.0;
                // Blank or Metric means Metric; any other text means Imperial.
                string units = comboBoxUnits.Text.Trim() == "Metric" || string.IsNullOrWhiteSpace(comboBoxUnits.Text) ? "Metric" : "Imperial";
                if (units == Units)
                {
                    return;     // the data is already in the units chosen
                }
                if (units == "Metric")
                {
                    multiply = 0.45359290943563974;   // lbs to kgs
                    heightMultiply = 0.0254;   // inches to meters
                    // Units switches before any cell is converted, so if a weight cannot be parsed
                    // the rows already done stay converted and a second click returns at once.
                    Units = "Metric";
                }
                else
                {
                    multiply = 2.20462;               // kg to lbs
                    heightMultiply = 1 / 0.0254;      // meters to inches
                    Units = "Imperial";
                }

                // All rows are visited, including the placeholder row, whose null weight is
                // skipped.
                for (int iRows = 0; iRows < dataGridViewBodyWeight.Rows.Count; iRows++)
                {
                    object obj = dataGridViewBodyWeight.Rows[iRows].Cells[1].Value;

                    if (obj != null)
                    {
                        // Text cells are parsed with the current culture's number format.
                        double value = Convert.ToDouble(obj) * multiply;
                        dataGridViewBodyWeight.Rows[iRows].Cells[1].Value = (int)(value * 100) / 100.0;
                    }
                }

                string heightString = textBoxHeight.Text;
                if (!string.IsNullOrEmpty(heightString))
                {
                    // Height 1.75 m becomes 1.75 / 0.0254 = 68.897…, stored as 68.89 inches.
                    double height = Convert.ToDouble(heightString) * heightMultiply;
                    textBoxHeight.Text = ((int)(100 * height) / 100.0).ToString();
                }

                dataGridViewBodyWeight.Update();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
             

        private void label1_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts the rows whose last cell is checked and returns their indices, in grid order,
        /// through rowSelected. Convert.ToBoolean turns a null cell into false, so rows never
        /// ticked, including the placeholder row, are not counted.
        /// </summary>
        private int getNumberOfSelectedRecords(DataGridView dataGridView, ref int[] rowSelected)
        {
            int numberChecked = 0;
            List<int> numbers = new List<int>();
            int index = 0;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                bool truth = Convert.ToBoolean(row.Cells[row.Cells.Count - 1].Value);
                if (truth)
                {
                    numbers.Add(index);
                    numberChecked++;
                }

                index++;
            }

            rowSelected = new int[numbers.Count];
            for (int index2 = 0; index2 < numbers.Count; index2++)
            {
                rowSelected[index2] = numbers[index2];
            }

            return numberChecked;
        }

        /// <summary>
        /// Shows the body mass index of the single checked row: weight in kilograms over height in
        /// metres squared, truncated to one decimal. For 70 kg and 1.75 m, 70 / 3.0625 = 22.857,
        /// and (int)228.57 / 10 gives 22.8. Zero checked rows, or more than one, stop with a
        /// message.
        /// </summary>
        private void buttonBodyMassIndex_Click(object sender, EventArgs e)
        {
            try
            {
                int[] rowSelected = null;
                int number = getNumberOfSelectedRecords(dataGridViewBodyWeight, ref rowSelected);

                if (number > 1)
                {
                    MessageBox.Show("More than one wight has been selected - this is not allowed.");
                }
                else if (number == 0)
                {
                    MessageBox.Show("No weight has been selected - you must select a record.");
                }
                else
                {
                    double bmi = 1.0;
                    double height = 1.70;

                    // The weight is read before the height is checked, so a blank weight cell
                    // throws and its exception message is shown instead.
                    double weight = Convert.ToDouble(dataGridViewBodyWeight.Rows[rowSelected[0]].Cells[1].Value.ToString());

                    string heightString = textBoxHeight.Text.Trim();

                    if (string.IsNullOrEmpty(heightString))
                    {
                        MessageBox.Show("A height must be provided.");
                    }
                    else
                    {
                        height = Convert.ToDouble(heightString);

                        // Units decides the conversion, not the combo box, so the result follows
                        // the units the grid was last set or converted to; Imperial pounds and
                        // inches are turned into kilograms and metres first.
                        if (Units == "Imperial")
                        {
                            weight = weight / 2.20462;
                            height = height * 0.0254;
                        }

                        bmi = (int)((weight / (height * height)) * 10) / 10.0;

                        MessageBox.Show("Body Mass Index is: " + bmi.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills data with the Week (row 0) and Weight (row 1) of each reading, toolTipData with
        /// its Date and Time, and Xdata with weeks since the first reading, then derives the y-axis
        /// range. Dates must be dd-MM-yyyy and times HH:mm; a reading that fails to parse stops the
        /// scan and returns false. Non-numeric Week or Weight text throws instead, to the caller's
        /// catch.
        /// </summary>
        private bool getBodyWeightData(ref float[,] data, ref float[] Xdata, ref string[,] toolTipData)
        {
            bool ok = true;

            // Any reading between 0 and 400 replaces both starting values.
            maxValue = 0;
            minValue = 400;

            // setup a starting time reference - first weigh in

            string date = dataGridViewBodyWeight.Rows[0].Cells[2].Value.ToString();
            // The first grid row is the time reference, so a reading in a later row that is
            // earlier in time gets a negative week value. Seconds are appended to match the parse
            // format, so a time that already has seconds fails to parse.
            string time = dataGridViewBodyWeight.Rows[0].Cells[3].Value.ToString() + ":00";
            string startDateTime = date + " " + time;

            for (int iRows = 0; iRows < dataGridViewBodyWeight.Rows.Count - 1; iRows++)
            {
                for (int iColumns = 0; iColumns < 2; iColumns++)
                {
                    data[iColumns, iRows] = (float)Convert.ToDouble(dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value.ToString());
                }

                if (data[1, iRows] > maxValue)
                {
                    // The cast truncates, so 82.9 counts as 82 for the axis range.
                    maxValue = (int)data[1, iRows];
                }
 
                if (data[1, iRows] < minValue)
                {
                    minValue = (int)data[1, iRows];
                }
                
                for (int iColumns = 2; iColumns < 4; iColumns++)
                {
                    toolTipData[iColumns - 2, iRows] = dataGridViewBodyWeight.Rows[iRows].Cells[iColumns].Value.ToString();
                }
                
                // create a time reference with the day and time for the weigh in, and then measure the interval between that and the starting vale for weeks offset, and use as Xdata.
               
                date = dataGridViewBodyWeight.Rows[iRows].Cells[2].Value.ToString();
                // Built the same way as the start reference, e.g. a time of 07:30 becomes
                // 07:30:00.
                time = dataGridViewBodyWeight.Rows[iRows].Cells[3].Value.ToString() + ":00";
                string readingDateTime = date + " " + time;

                string format = "dd-MM-yyyy HH:mm:ss";

                bool res1 = DateTime.TryParseExact(startDateTime, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date1);
                bool res2 = DateTime.TryParseExact(readingDateTime, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date2);

                if (res1 & res2)
                {
                    TimeSpan ts = date2 - date1;
                    double diff = ts.TotalDays;
                    // Weeks are truncated to one decimal: 10.5 days give 1.5, and 10 days give
                    // 1.428…, stored as 1.4.
                    Xdata[iRows] = (int)((float)(diff / 7.0) * 10) / 10f;                    
                }
                else
                {
                    ok = false;
                    break;
                }
            }

            // With weights from 78 to 85 the axis runs from 54.6 to 110.5, leaving room above and
            // below the line.
            maxAxisValue = 1.3 * maxValue;
            minAxisValue = 0.7 * minValue;

            return ok;
        }

        /// <summary>
        /// Joins each reading to the next with a straight line. A point's x is its weeks as a
        /// fraction of maxXAxisValue × XAxisIncrement, laid across the plot width from dataOffset
        /// right of the axis; its y rises from the bottom margin by (weight − minAxisValue) ×
        /// yScale pixels.
        /// </summary>
        private void drawSeries(Graphics g, Pen line, int nRows, int iSeries, float xScale, float yScale, ref float[,] data, ref float[] Xdata)
        {

            for (int i = 0; i < nRows - 1; i++)
            {
                double XValue = Xdata[i] / XAxisIncrement;
                float x1 = leftOffset + dataOffset + (float)XValue / maxXAxisValue * (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset));
                float y1 = pictureBoxBodyWeight.Height - bottomOffset - (float)(data[iSeries, i] - minAxisValue) * yScale;

                double XValue2 = Xdata[i + 1] / XAxisIncrement;
                float x2 = leftOffset + dataOffset + (float)XValue2 / maxXAxisValue * (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset));
                float y2 = pictureBoxBodyWeight.Height - bottomOffset - (float)(data[iSeries, i + 1] - minAxisValue) * yScale;

                g.DrawLine(line, x1, y1, x2, y2);
            }
        }       

        /// <summary>
        /// Draws a dot of radius 4 at each reading with the same mapping as drawSeries and records
        /// its centre and date-time text in dataPoints, replacing the previous plot's entries so
        /// tooltips match the current graph.
        /// </summary>
        private void drawPoints(Graphics g, Brush pointBrush, int nRows, int iSeries, float xScale, float yScale, ref float[,] data, ref float[] Xdata, ref string[,] toolTipData)
        {
            dataPoints.Clear();

            for (int i = 0; i < nRows; i++)
            {
                double XValue = Xdata[i] / XAxisIncrement;
                float x = leftOffset + dataOffset + (float)XValue / maxXAxisValue * (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset));
                float y = pictureBoxBodyWeight.Height - bottomOffset - (float)(data[iSeries, i] - minAxisValue) * yScale;
                float radius = 4f;

                g.FillEllipse(pointBrush, x - radius, y - radius, radius * 2, radius * 2);

                dataPoints.Add((new PointF(x, y), toolTipData[0, i] + " " + toolTipData[1, i]));  // Stores position and message for each plot on the graph - thisis important for the display on mouse over over the plot point
            }            
        }

        /// <summary>
        /// Draws maxXAxisValue + 1 evenly spaced ticks under the x axis, labels tick i with i ×
        /// XAxisIncrement weeks truncated to one decimal, and centres the Week caption in the
        /// bottom margin.
        /// </summary>
        private void drawXAxisTicksAndLabels(Graphics g, Brush textBrush, Font labelFont, int nRows, float xScale)
        {
            for (int i = 0; i <= maxXAxisValue; i++)
            {
                float x = leftOffset + dataOffset + (float)i / maxXAxisValue * (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset));
                float yBase = pictureBoxBodyWeight.Height - bottomOffset;

                g.DrawLine(Pens.Black, x, yBase, x, yBase + 5);
                string label = (((int)((float)i * 10 * XAxisIncrement)) / 10.0).ToString();
                SizeF textSize = g.MeasureString("lbl", labelFont);
                float xRef = x - textSize.Width / 2f;
                g.DrawString(label, labelFont, Brushes.Black, xRef, yBase + 5);

                Font font = new Font("Arial", 12, FontStyle.Bold);
                SizeF size = g.MeasureString("Week", font);
                g.DrawString("Week", font, textBrush, (pictureBoxBodyWeight.Width / 2) - (size.Width / 2), pictureBoxBodyWeight.Height - (bottomOffset / 2));
            }
        }

        /// <summary>
        /// Draws yTicks + 1 ticks spread evenly from minAxisValue to maxAxisValue, each labelled
        /// with its value truncated to a whole number, then the rotated axis caption. From 54.6 to
        /// 110.5 with 18 intervals each step is about 3.1, so the labels start 54, 57, 60.
        /// </summary>
        private void drawYAxisTicksAndLabels(Graphics g, Brush textBrush, Font labelFont, float yScale)
        {
            for (int i = 0; i <= yTicks; i++)
            {
                double value = minAxisValue + (i * ((maxAxisValue - minAxisValue) / yTicks));
                double y = pictureBoxBodyWeight.Height - bottomOffset - (value - minAxisValue) * yScale;
                g.DrawLine(Pens.Black, leftOffset - 5, (float)y, leftOffset, (float)y);
                g.DrawString(((int)value).ToString(), labelFont, textBrush, 2 * leftOffset / 3, (float)y - 7);
            }

            // rotated vertical axis text

            string units = "";
            // The caption follows Units, so it reads lbs for any value other than Metric.
            if (Units == "Metric")
            {
                units = "Kgs";
            }
            else
            {
                units = "lbs";
            }
            string text = "Body Weight (" + units + ")";
            g.ResetTransform();
            Font font = new Font("Arial", 12, FontStyle.Bold);
            SizeF size = g.MeasureString(text, font);
            // Moves the origin to a third of the left margin and half the text length below the
            // vertical centre; rotating by -90 degrees then runs the text upward from there,
            // centred on the axis. The ResetTransform that follows keeps the rotation off later
            // drawing.
            g.TranslateTransform(leftOffset / 3, (pictureBoxBodyWeight.Height / 2) + (size.Width / 2));
            g.RotateTransform(-90);
            g.DrawString(text, font, textBrush, 0, 0);
            g.ResetTransform();
        }

        /// <summary>
        /// Returns the largest week offset, or 0 when none is positive.
        /// </summary>
        private float getMaxXdata(ref float[] Xdata)
        {
            float max = 0;
            
            for (int index = 0; index < Xdata.Length; index++)
            {
                if (Xdata[index] > max)
                {
                    max = Xdata[index];
                }
            }

            return max;
        }

        /// <summary>
        /// Plots Weight against weeks for every committed grid row and needs at least two. After
        /// getBodyWeightData sets the y range, the x axis is sized, and the image is drawn
        /// off-screen in this order: axes, line, dots, tick labels, title, gridlines, key. The
        /// finished image is then given to the picture box.
        /// </summary>
        private void buttonPlotBodyWeights_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows.Count includes the grid's new-row placeholder, so one is subtracted.
                int numberOfReadings = dataGridViewBodyWeight.Rows.Count - 1;

                if (numberOfReadings > 1)
                {
                    float[,] data = new float[2, numberOfReadings];
                    float[] Xdata = new float[numberOfReadings];
                    string[,] toolTipData = new string[2, numberOfReadings];

                    if(getBodyWeightData(ref data, ref Xdata, ref toolTipData))
                    {
                        float maxXdata = getMaxXdata(ref Xdata);

                        // maxXAxisValue can only shrink here. From 10, a latest reading at 3.2
                        // weeks gives 4 intervals of 0.8 weeks, but one at 14 weeks keeps 10
                        // intervals of 1.4 weeks. The shrunk count stays for later plots until a
                        // file is loaded again.
                        if (maxXAxisValue >= maxXdata)
                        {
                            maxXAxisValue = ((int)maxXdata) + 1;
                        }
                        // XAxisIncrement is later a divisor and must not be zero; when all
                        // readings are at week 0 there is 1 interval of 0.1 week.
                        XAxisIncrement = Math.Max(maxXdata, 0.1f) / maxXAxisValue;     // readings within the first tenth of a week still span a tenth

                        Bitmap image = new Bitmap(pictureBoxBodyWeight.Width, pictureBoxBodyWeight.Height);

                        using (Graphics g = Graphics.FromImage(image))
                        {
                            g.Clear(Color.White);

                            Pen axes = new Pen(Color.Black, 2);
                            Pen line = new Pen(Color.Blue, 2);
                            Brush pointBrush = Brushes.Blue;
                            Brush textBrush = Brushes.Black;
                            Font labelFont = new Font("Arial", 10);

                            float xScale = (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset)) / (float)(numberOfReadings - 1);
                            // Pixels per unit of weight, over the plot height between the top and
                            // bottom margins.
                            float yScale = (pictureBoxBodyWeight.Height - (topOffset + bottomOffset)) / (float)(maxAxisValue - minAxisValue);

                            g.DrawLine(axes, leftOffset, 10, leftOffset, pictureBoxBodyWeight.Height - bottomOffset);
                            g.DrawLine(axes, leftOffset, pictureBoxBodyWeight.Height - bottomOffset, pictureBoxBodyWeight.Width - 10, pictureBoxBodyWeight.Height - bottomOffset);

                            // Row 1 of data holds the weights; row 0 holds the Week column.
                            int iSeries = 1;

                            drawSeries(g, line, numberOfReadings, iSeries, xScale, yScale, ref data, ref Xdata);

                            drawPoints(g, pointBrush, numberOfReadings, iSeries, xScale, yScale, ref data, ref Xdata, ref toolTipData);

                            drawXAxisTicksAndLabels(g, textBrush, labelFont, numberOfReadings, xScale);

                            drawYAxisTicksAndLabels(g, textBrush, labelFont, yScale);

                            Font font = new Font("Arial", 12, FontStyle.Bold);
                            SizeF size = g.MeasureString(textBoxTitle.Text.Trim(), font);
                            g.DrawString(textBoxTitle.Text.Trim(), font, textBrush, (pictureBoxBodyWeight.Width / 2) - (size.Width / 2), 0);

                            Pen lightGray = new Pen(Color.LightGray, 1)
                            {
                                DashStyle = DashStyle.Dash // Makes the lines dashed
                            };

                            // Draw horizontal gridlines and number every half interval

                            for (int i = 0; i <= (yTicks * 2); i++)
                            {
                                // i / 2 steps half a y-axis interval, giving 2 × yTicks + 1 = 37
                                // dashed lines from minAxisValue to maxAxisValue, drawn over the
                                // data line.
                                float value = (float)(minAxisValue + ((float)i / 2) * ((float)(maxAxisValue - minAxisValue) / yTicks));
                                float y = pictureBoxBodyWeight.Height - bottomOffset - (value - (float)minAxisValue) * yScale;
                                g.DrawLine(lightGray, leftOffset, y, pictureBoxBodyWeight.Width - rightOffset, y);
                            }

                            // Draw vertical gridlines - from a week at a time to a half a week at a time

                            for (int i = 0; i < 2 * maxXAxisValue; i++)
                            {
                                // A line at every half x interval from week zero; the loop stops
                                // before 2 × maxXAxisValue, so none is drawn at the right end of
                                // the axis.
                                float x = leftOffset + dataOffset + (float)i / 2 / maxXAxisValue * (pictureBoxBodyWeight.Width - (leftOffset + dataOffset + rightOffset));
                                float yTop = topOffset;
                                float yBottom = pictureBoxBodyWeight.Height - bottomOffset;
                                g.DrawLine(lightGray, x, yTop, x, yBottom);
                            }

                            // key for the plot

                            g.DrawString("Body Weight", labelFont, pointBrush, leftOffset + dataOffset, pictureBoxBodyWeight.Height - (int)(1.5 * bottomOffset));
                        }

                        // The bitmap is assigned after its Graphics is disposed; the picture box
                        // then shows it and buttonPrintGraph captures it.
                        pictureBoxBodyWeight.Image = image;
                    }
                    else
                    {
                        MessageBox.Show("There was an error in the format of the data.");
                    }

                }
                else
                {
                    MessageBox.Show("2 or more readings must be provided.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void pictureBoxBodyWeight_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Relabels the current values as the chosen units without converting them, for data
        /// entered or loaded in those units. Units takes the combo text as typed, and blank means
        /// Metric.
        /// </summary>
        private void buttonSetUnits_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comboBoxUnits.Text.Trim()))
                {
                    Units = "Metric";
                }
                else
                {
                    Units = comboBoxUnits.Text.Trim();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonLoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                string archiveDirectory = textBoxArchiveDirectory.Text.Trim();
                string path = archiveDirectory;
                string file = textBoxFileToLoad.Text.Trim() + ".txt";

                path = Path.Combine(path, file);

                if (File.Exists(path))
                {
                    bool ok = false;
                    if (!string.IsNullOrWhiteSpace(archiveDirectory))
                    {
                        ok = loadApplicationData(archiveDirectory);
                        // Resets the x-axis interval count that plotting may have shrunk.
                        maxXAxisValue = 10;
                    }
                    if (ok)
                    {
                        MessageBox.Show("File Loaded.");
                    }
                    else
                    {
                        dataGridViewBodyWeight.Rows.Clear();
                        MessageBox.Show("Could not load file.");
                    }
                }
                else
                {
                    dataGridViewBodyWeight.Rows.Clear();
                    MessageBox.Show("New file started.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows, for one second, the date and time of the first recorded point within 6 pixels of
        /// the cursor, or hides the tooltip when none is that near. Before any plot dataPoints is
        /// empty, so the tooltip is only hidden.
        /// </summary>
        private void pictureBoxBodyWeight_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (var dataPoint in dataPoints)
            {
                PointF point = dataPoint.point;
                string message = dataPoint.message;

                // Check if mouse is near the data point
                float dx = e.X - point.X;
                float dy = e.Y - point.Y;
                if (Math.Sqrt(dx * dx + dy * dy) <= 6) // 6 pixels detection radius
                {
                    toolTip.Show("Value: " + message, pictureBoxBodyWeight, e.X + 10, e.Y + 10, 1000);
                    return;
                }
            }

            // If no points are near, hide the tooltip
            toolTip.Hide(pictureBoxBodyWeight);
        }
    }
}
