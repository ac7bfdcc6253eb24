/*
 * Drives the BodyWeight front page through its real controls under xUnit. Each test writes
 * settings to the registry, opens a FrontPage, edits fields and clicks buttons reached through
 * reflection, then checks the grid, the files written to a temporary archive directory and the
 * texts of any message boxes shown. Modal message boxes and the folder dialog are answered by
 * Windows Forms timers that tick inside their modal loops, so a whole test runs on one thread. The
 * constructor saves the existing settings and writes the sample archive, each test first opens the
 * form through Start, and Dispose closes the form and puts the settings and directory back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BodyWeight.Tests
{
    // Each test runs a FrontPage as Program creates it, with its settings in HKCU\SOFTWARE\BodyWeight
    // and its archive in a temporary directory; the settings found before the test are put back after it.
    public class FrontPageTests : IDisposable
    {
        private const string KeyName = "SOFTWARE\\BodyWeight";
        /// <summary>
        /// Sample archive lines in the form index|weight|day-month-year|hour:minute. The unit, body
        /// mass index and plot tests all work from the weights 80, 82.5, 79 and 81.
        /// </summary>
        private static readonly string[] Readings = { "1|80|01-01-2026|08:00", "2|82.5|08-01-2026|08:00", "3|79|20-01-2026|07:30", "4|81|03-02-2026|08:15" };
        /// <summary>
        /// Flags for reaching the private instance fields of FrontPage and of the Windows Forms
        /// classes read below.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// A fresh directory name for each test instance, so tests never read each other's files.
        /// </summary>
        private readonly string archive = Path.Combine(Path.GetTempPath(), "BodyWeightTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Null when the key did not exist before the test, in which case Dispose leaves no key
        /// behind.
        /// </summary>
        private readonly Dictionary<string, object> settingsFound;
        private FrontPage form;

        public FrontPageTests()
        {
            // Fixes the decimal point to "." so expected texts such as "82.5" and "1.79" match on
            // any machine culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(archive);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                // Keeps every value under the key by name so Dispose can write them back.
                settingsFound = key?.GetValueNames().ToDictionary(name => name, name => key.GetValue(name));
            }
            // Start passes "weights" without ".txt", and the tests expect this file to be the one
            // loaded.
            File.WriteAllLines(Path.Combine(archive, "weights.txt"), Readings);
        }

        public void Dispose()
        {
            // The form is closed first so that whatever it stores on closing lands in the key
            // before the key is wiped.
            form?.Dispose();
            // Passing false means no exception is thrown when the test never created the key.
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
            if (settingsFound != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
                {
                    foreach (var setting in settingsFound)
                    {
                        key.SetValue(setting.Key, setting.Value);
                    }
                }
            }
            // Recursive, so it also removes files the tests wrote, such as graph.png, list.txt and
            // the chosen subfolder.
            Directory.Delete(archive, true);
        }

        // Runs the action and answers each message box it shows, returning their texts.
        private static List<string> Answer(Action action)
        {
            var said = new List<string>();
            // A Windows Forms timer ticks on the UI thread, including inside a message box's modal
            // loop, so it can close the box while action is still blocked in its call.
            using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot because closing a box changes OpenForms while it is
                    // being walked.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        // The text comes from a private field of the message box form, and texts
                        // are collected in the order the boxes appear.
                        said.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                // Blocks until action returns. The timer is disposed when the using block ends, so
                // boxes shown afterwards are not answered.
                action();
            }
            // Empty when the action showed no box.
            return said;
        }

        /// <summary>
        /// Writes the five settings FrontPage reads when it starts, replacing those of any earlier
        /// Start, then opens a fresh form. It returns the texts of boxes shown while the form
        /// loads, such as the missing-file message.
        /// </summary>
        private List<string> Start(string fileToLoad = "weights", string units = "Metric", string height = "1.8")
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue("BodyWeightArchiveDirectory", archive);
                key.SetValue("BodyWeightFileToLoad", fileToLoad);
                key.SetValue("BodyWeightTitle", "My weight");
                key.SetValue("BodyWeightUnits", units);
                key.SetValue("BodyWeightHeight", height);
            }
            // Only one form lives at a time, and the previous one is disposed before a new one
            // reads the settings.
            form?.Dispose();
            form = new FrontPage();
            return Answer(form.Show);
        }

        /// <summary>
        /// A misspelled name makes GetField return null, so the call throws.
        /// </summary>
        private T Get<T>(string name) => (T)typeof(FrontPage).GetField(name, Private).GetValue(form);

        private string Text(string name) => Get<Control>(name).Text;

        private void SetText(string name, string text) => Get<Control>(name).Text = text;

        private DataGridView Grid => Get<DataGridView>("dataGridViewBodyWeight");

        private List<string> Click(string tab, string button)
        {
            // Brings up the page that holds the button before pressing it, as a user would.
            Get<TabControl>("tabControlBodyWeight").SelectedTab = Get<TabPage>(tab);
            return Answer(Get<Button>(button).PerformClick);
        }

        /// <summary>
        /// The grid's placeholder row for new entries is skipped. Only the first four columns
        /// (index, weight, date, time) are joined, which leaves out the selection check box in
        /// column 4.
        /// </summary>
        private string[] GridLines() => Grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
            .Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Take(4).Select(cell => cell.Value))).ToArray();

        /// <summary>
        /// The second field of each line is the weight.
        /// </summary>
        private string[] Weights() => GridLines().Select(line => line.Split('|')[1]).ToArray();

        [Fact]
        public void Start_fills_the_fields_from_the_settings_and_loads_the_archive()
        {
            // With an existing file, no box is shown, and Imperial and 70 are stored exactly as
            // given.
            Assert.Empty(Start("weights", "Imperial", "70"));

            Assert.Equal(archive, Text("textBoxArchiveDirectory"));
            Assert.Equal("weights", Text("textBoxFileToLoad"));
            Assert.Equal("My weight", Text("textBoxTitle"));
            Assert.Equal("Imperial", Text("comboBoxUnits"));
            Assert.Equal("70", Text("textBoxHeight"));
            Assert.Equal(Readings, GridLines());

            // A second Start with a file name that has no archive shows one box and leaves the
            // grid empty.
            Assert.Equal(new[] { "No text archive file exists." }, Start("missing"));
            Assert.Empty(GridLines());
        }

        [Fact]
        public void Load_file_fills_the_grid_or_starts_a_new_file()
        {
            // A second archive holding one reading, so the change in the grid after loading is
            // visible.
            File.WriteAllLines(Path.Combine(archive, "other.txt"), new[] { "1|60|01-03-2026|08:00" });
            Start();

            SetText("textBoxFileToLoad", "other");
            Assert.Equal(new[] { "File Loaded." }, Click("tabPageSetup", "buttonLoadFile"));
            Assert.Equal(new[] { "1|60|01-03-2026|08:00" }, GridLines());

            // An absent file is not an error: the grid is cleared for a new file.
            SetText("textBoxFileToLoad", "nothing");
            Assert.Equal(new[] { "New file started." }, Click("tabPageSetup", "buttonLoadFile"));
            Assert.Empty(GridLines());
        }

        [Fact]
        public void Update_data_converts_every_weight_and_the_height()
        {
            // With empty units, Update Data shows nothing and leaves the weights as they are.
            Start("weights", "");
            Assert.Empty(Click("tabPageData", "buttonUpdateUnits"));
            Assert.Equal(new[] { "80", "82.5", "79", "81" }, Weights());

            SetText("comboBoxUnits", "Imperial");
            Assert.Empty(Click("tabPageData", "buttonUpdateUnits"));
            // Metric to Imperial: 80 becomes 176.36 and the height 1.8 becomes 70.86.
            Assert.Equal(new[] { "176.36", "181.88", "174.16", "178.57" }, Weights());
            Assert.Equal("70.86", Text("textBoxHeight"));

            SetText("comboBoxUnits", "Metric");
            Assert.Empty(Click("tabPageData", "buttonUpdateUnits"));
            // Converting back does not restore the originals. For example, 176.36 returns as
            // 79.99, so each round trip lowers the values a little.
            Assert.Equal(new[] { "79.99", "82.49", "78.99", "80.99" }, Weights());
            Assert.Equal("1.79", Text("textBoxHeight"));
        }

        [Fact]
        public void Body_mass_index_is_that_of_the_one_selected_reading_in_the_units_set()
        {
            Start();
            // Column 4 is the check box that marks the reading used for the index.
            Grid.Rows[0].Cells[4].Value = true;
            // 80 / (1.8 × 1.8) = 24.69…, shown as 24.6.
            Assert.Equal(new[] { "Body Mass Index is: 24.6" }, Click("tabPageData", "buttonBodyMassIndex"));

            SetText("comboBoxUnits", "Imperial");
            // Set Units only changes the units setting. The weight stays 80, and the height is
            // then typed in inches.
            Assert.Empty(Click("tabPageData", "buttonSetUnits"));
            SetText("textBoxHeight", "72");
            // The imperial form, 703 × 80 / (72 × 72), is about 10.85, shown as 10.8.
            Assert.Equal(new[] { "Body Mass Index is: 10.8" }, Click("tabPageData", "buttonBodyMassIndex"));

            SetText("textBoxHeight", "");
            // The height check comes before the selection checks, since row 0 is still checked
            // here.
            Assert.Equal(new[] { "A height must be provided." }, Click("tabPageData", "buttonBodyMassIndex"));
            Grid.Rows[2].Cells[4].Value = true;
            // Two checked rows are refused. The expected text is compared exactly as the form
            // shows it.
            Assert.Equal(new[] { "More than one wight has been selected - this is not allowed." }, Click("tabPageData", "buttonBodyMassIndex"));
            Grid.Rows[0].Cells[4].Value = false;
            Grid.Rows[2].Cells[4].Value = false;
            // Once every check box is cleared, the form asks for a record.
            Assert.Equal(new[] { "No weight has been selected - you must select a record." }, Click("tabPageData", "buttonBodyMassIndex"));
        }

        // The tooltip's text while it is showing, or null when it is hidden.
        private string MouseOver(PointF point)
        {
            var picture = Get<PictureBox>("pictureBoxBodyWeight");
            // OnMouseMove is protected, so it is invoked by reflection to feed a move to the
            // picture box's handlers without a real pointer. The position is truncated to whole
            // pixels.
            typeof(Control).GetMethod("OnMouseMove", Private).Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.None, 0, (int)point.X, (int)point.Y, 0) });
            // The tooltip's window is a private field of ToolTip, and its Visible state tells
            // whether the form showed the tip.
            var window = (Control)typeof(ToolTip).GetField("tooltip_window", Private).GetValue(Get<ToolTip>("toolTip"));
            return window.Visible ? window.Text : null;
        }

        private PointF[] Plot(string file)
        {
            // Loads the file before plotting, so the points come from the new grid.
            SetText("textBoxFileToLoad", file);
            Assert.Equal(new[] { "File Loaded." }, Click("tabPageSetup", "buttonLoadFile"));
            Assert.Empty(Click("tabPageGraph", "buttonPlotBodyWeights"));
            var image = (Bitmap)Get<PictureBox>("pictureBoxBodyWeight").Image;
            // dataPoints pairs each drawn point with its tooltip message; only the positions are
            // returned.
            var points = Get<List<(PointF point, string message)>>("dataPoints").Select(dataPoint => dataPoint.point).ToArray();
            // Each point must have a blue pixel in the 3×3 square around it, which allows for
            // rounding of the float position.
            Assert.All(points, point => Assert.Contains(Color.Blue.ToArgb(), new[] { -1, 0, 1 }.SelectMany(dx => new[] { -1, 0, 1 }.Select(dy => image.GetPixel((int)point.X + dx, (int)point.Y + dy).ToArgb()))));
            return points;
        }

        [Fact]
        public void Plot_draws_the_readings_into_the_picture_box()
        {
            Start();
            PointF[] points = Plot("weights");
            // Points run left to right in reading order: 1, 8 and 20 January, then 3 February.
            Assert.Equal(points.OrderBy(point => point.X), points);
            // From the top, the order is 82.5 (index 1), 81, 80, 79, so heavier readings are drawn
            // higher.
            Assert.Equal(new[] { 1, 3, 0, 2 }, Enumerable.Range(0, 4).OrderBy(i => points[i].Y));
            // Two readings on the same day at different times still give two points.
            File.WriteAllLines(Path.Combine(archive, "oneday.txt"), new[] { "1|80|01-01-2026|08:00", "2|81|01-01-2026|20:00" });
            Assert.Equal(2, Plot("oneday").Length);

            // A date in another format makes the whole plot fail with a single message.
            Grid.Rows[1].Cells[2].Value = "2026-01-08";
            Assert.Equal(new[] { "There was an error in the format of the data." }, Click("tabPageGraph", "buttonPlotBodyWeights"));
            // Removes rows from the top until one reading and the new-entry row remain. The
            // malformed row is among those removed.
            while (Grid.Rows.Count > 2)
            {
                Grid.Rows.RemoveAt(0);
            }
            Assert.Equal(new[] { "2 or more readings must be provided." }, Click("tabPageGraph", "buttonPlotBodyWeights"));
        }

        [Fact]
        public void Tooltip_shows_the_date_and_time_of_the_point_under_the_mouse_of_the_graph_on_screen()
        {
            File.WriteAllLines(Path.Combine(archive, "second.txt"), new[] { "1|60|01-03-2026|08:00", "2|90|15-03-2026|08:00" });
            Start();
            PointF[] first = Plot("weights");
            Assert.Equal(4, first.Length);
            // The point for 8 January at 08:00 shows that date and time.
            Assert.Equal("Value: 08-01-2026 08:00", MouseOver(first[1]));
            // Twenty pixels below the point is out of its reach, so the tip is hidden.
            Assert.Null(MouseOver(new PointF(first[1].X, first[1].Y + 20)));

            PointF[] second = Plot("second");
            Assert.Equal("Value: 15-03-2026 08:00", MouseOver(second[1]));
            // After the other file is plotted, the first graph's positions no longer answer.
            Assert.Null(MouseOver(first[1]));
        }

        [Fact]
        public void Print_graph_writes_the_picture_in_the_chosen_format()
        {
            Start();
            Click("tabPageGraph", "buttonPlotBodyWeights");
            SetText("textBoxGraphFileName", "graph");
            // Each case gives the type typed, the file expected in the archive directory, and the
            // first bytes of that format's signature. An empty type writes a bitmap.
            foreach (var (type, file, magic) in new[] { (".png", "graph.png", "89-50-4E-47"), (".jpg", "graph.jpg", "FF-D8-FF"), ("", "graph.bmp", "42-4D") })
            {
                SetText("comboBoxGraphFileType", type);
                Assert.Equal(new[] { "File Created." }, Click("tabPagePrint", "buttonPrintGraph"));
                // BitConverter.ToString writes bytes as hex joined by dashes, the form the
                // expected prefixes use.
                Assert.StartsWith(magic, BitConverter.ToString(File.ReadAllBytes(Path.Combine(archive, file))));
            }

            // Any type outside the three is refused.
            SetText("comboBoxGraphFileType", ".gif");
            Assert.Equal(new[] { "The graph file type must be .png, .jpg or .bmp." }, Click("tabPagePrint", "buttonPrintGraph"));

            // An empty file name brings the message naming both the directory and the name.
            SetText("textBoxGraphFileName", "");
            Assert.Equal(new[] { "An archive directory and print file name must be provided" }, Click("tabPagePrint", "buttonPrintGraph"));
        }

        [Fact]
        public void Save_list_writes_the_title_the_header_and_a_line_a_reading()
        {
            Start();
            SetText("textBoxListFileName", "list");
            Assert.Equal(new[] { "List written." }, Click("tabPagePrint", "buttonSaveList"));
            // The expected file holds the title, a tab-separated header, and then each reading
            // with its fields tab-separated.
            Assert.Equal(new[] { "My weight", "Index\tWeight\tDate\t\tTime" }.Concat(Readings.Select(line => line.Replace('|', '\t'))),
                File.ReadAllLines(Path.Combine(archive, "list.txt")));

            SetText("textBoxListFileName", "");
            Assert.Equal(new[] { "A valid filename and archive directory must be provided." }, Click("tabPagePrint", "buttonSaveList"));
        }

        [Fact]
        public void Closing_archives_the_readings_and_settings_that_the_next_start_restores()
        {
            Start();
            // Adds a fifth reading directly to the grid, as a user edit would.
            Grid.Rows.Add("5", "78", "10-02-2026", "08:00");
            SetText("textBoxFileToLoad", "kept");
            SetText("textBoxTitle", "Kept title");
            SetText("textBoxHeight", "1.75");
            // Closing shows no box and writes the grid under the new file name.
            Assert.Empty(Answer(form.Close));

            string[] archived = Readings.Concat(new[] { "5|78|10-02-2026|08:00" }).ToArray();
            Assert.Equal(archived, File.ReadAllLines(Path.Combine(archive, "kept.txt")));

            // A new form without Start, so it reads only what closing stored in the key.
            form = new FrontPage();
            Assert.Empty(Answer(form.Show));
            Assert.Equal(archived, GridLines());
            Assert.Equal("kept", Text("textBoxFileToLoad"));
            Assert.Equal("Kept title", Text("textBoxTitle"));
            Assert.Equal("1.75", Text("textBoxHeight"));
        }

        // The node of the folder browser's tree for the path, found as a user finds it: by opening the folders above it.
        private static TreeNode FindFolder(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                // RealPath is read by reflection from the tree node; it holds the folder's
                // file-system path.
                string nodePath = (string)node.GetType().GetProperty("RealPath").GetValue(node);
                if (nodePath == path)
                {
                    return node;
                }
                // Opens top-level nodes, nodes whose path does not start with "/", and any folder
                // the target lies inside. TrimEnd plus "/" makes "/tmp" match "/tmp/x" but not
                // "/tmpx", and turns the root "/" back into "/", which every absolute path starts
                // with.
                if (node.Level == 0 || !nodePath.StartsWith("/") || path.StartsWith(nodePath.TrimEnd('/') + "/"))
                {
                    // Expanding fills in the node's children before they are searched.
                    node.Expand();
                    TreeNode found = FindFolder(node.Nodes, path);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            // Null when no opened branch holds the path.
            return null;
        }

        [Fact]
        public void Folder_picker_puts_the_chosen_folder_in_the_archive_directory()
        {
            Start();
            string chosen = Directory.CreateDirectory(Path.Combine(archive, "chosen")).FullName;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks do nothing until the folder dialog's form is visible.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                    if (dialog != null)
                    {
                        // Stopped at once so a later tick does not act on the dialog again.
                        timer.Stop();
                        // The dialog form keeps its FolderBrowserDialog in a private field, and
                        // the tree and OK button are private fields of that.
                        var picker = (FolderBrowserDialog)dialog.GetType().GetField("owner", Private).GetValue(dialog);
                        var tree = (TreeView)typeof(FolderBrowserDialog).GetField("folderBrowserTreeView", Private).GetValue(picker);
                        tree.SelectedNode = FindFolder(tree.Nodes, chosen);
                        ((Button)typeof(FolderBrowserDialog).GetField("okButton", Private).GetValue(picker)).PerformClick();
                    }
                };
                timer.Start();
                // Click runs its own message box timer as well, and no box is expected while the
                // picker opens and closes.
                Assert.Empty(Click("tabPageSetup", "buttonSelectArchiveDirectory"));
            }
            // The text box receives the full path of the chosen folder.
            Assert.Equal(chosen, Text("textBoxArchiveDirectory"));
        }
    }
}
