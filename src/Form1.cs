/*
 * Gathers image paths from a folder search, file dialogs, drag and drop and pasted text into a
 * grid, then shrinks each file in place by running external command-line tools through cmd.exe.
 * selectedFolders mirrors the lines of the search box, and selectedFiles is the ordered,
 * duplicate-free list that backs the grid and drives the compress pass. The usual order is: search
 * or add files, press Compress, then Clear. Compress rebuilds the grid and works through one file
 * at a time: optional backup, optional format conversion, optional resize to the width/height box,
 * then compression toward an optional KB target. The box fields are kept in step by key handlers
 * and preset buttons through calc, ratio, rex and rey.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows.Forms;

namespace CompressImages
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A single reused instance; buttonAddPaths_Click builds a new one only when this is null
        /// or the previous window has been disposed by closing.
        /// </summary>
        private FormAddPaths formAddPaths;
        /// <summary>
        /// Holds the non-empty lines of textBoxSearchIn with the double quotes at each end removed.
        /// textBoxSearchIn_TextChanged rebuilds it on every edit, and buttonSearch_Click works from
        /// a copy of it.
        /// </summary>
        private List<string> selectedFolders = new List<string>();
        /// <summary>
        /// Ordered list of unique image paths. addFile rejects any path already here,
        /// buttonSubmit_Click processes files in this order, and cleanupTemporaryFiles uses it to
        /// find the folders to clean.
        /// </summary>
        private List<string> selectedFiles = new List<string>();

        public Form1()
        {
            // The designer must create the controls before the drag handlers below are attached to
            // them.
            InitializeComponent();

            // Enable drag and drop for textBoxSearchIn
            textBoxSearchIn.AllowDrop = true;
            // DragEnter has to set an effect other than None, or the drop is refused and DragDrop
            // never fires.
            textBoxSearchIn.DragEnter += TextBoxSearchIn_DragEnter;
            textBoxSearchIn.DragDrop += TextBoxSearchIn_DragDrop;

            // Enable drag and drop for dataGridViewFiles
            dataGridViewFiles.AllowDrop = true;
            // Paths dropped on the grid go straight to addFile, while paths dropped on the search
            // box only become search lines.
            dataGridViewFiles.DragEnter += DataGridViewFiles_DragEnter;
            dataGridViewFiles.DragDrop += DataGridViewFiles_DragDrop;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Replaces the designer's "Ready" with a blank. buttonSubmit_Click later writes "Clear
            // now" here, and buttonPathsClear_Click blanks it again.
            labelPathsStatus.Text = "";
        }
        private void TextBoxSearchIn_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only drags that carry file-system paths; any other data, such as plain text,
            // shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void TextBoxSearchIn_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of full paths, and it can hold files as well as folders.
            var droppedPaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (var path in droppedPaths)
            {
                // Each append fires textBoxSearchIn_TextChanged, which rebuilds selectedFolders
                // from the box, so a path already listed, or added earlier in this loop, is
                // skipped. Dropped files also become lines, but buttonSearch_Click walks only
                // entries that exist as directories.
                if (!selectedFolders.Contains(path))
                    textBoxSearchIn.Text += path + Environment.NewLine;
            }
        }

        private void DataGridViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void DataGridViewFiles_DragDrop(object sender, DragEventArgs e)
        {
            var droppedItems = (string[])e.Data.GetData(DataFormats.FileDrop);

            // Every dropped path goes through addFile, so folders, non-image files, missing files
            // and duplicates are dropped without any message.
            foreach (var item in droppedItems)
            {
                addFile(item);
            }
        }

        public void AddPaths(string paths)
        {
            // Splitting on CRLF or LF accepts text with either line ending, and empty lines are
            // discarded. For example, "a.jpg\r\n\r\nb.png" produces two addFile calls, and each
            // one applies the quote, extension, duplicate and existence checks.
            foreach (string path in paths.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                addFile(path);
            }
        }

        private void buttonAddFolders_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.Description = "Select a folder";
                folderBrowser.ShowNewFolderButton = false; // Disable creation of new folders

                // Lets several folders be picked in one click: the dialog reopens until the user
                // cancels it or answers No to the prompt.
                while (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = folderBrowser.SelectedPath;
                    // Skips a folder that is already listed. The append that follows fires
                    // textBoxSearchIn_TextChanged, which rebuilds selectedFolders from the whole
                    // box text.
                    if (!selectedFolders.Contains(folderPath))
                    {
                        selectedFolders.Add(folderPath);
                        textBoxSearchIn.Text += folderPath + Environment.NewLine;
                    }

                    // Returning here still leaves through the using block, so the dialog is
                    // disposed.
                    if (MessageBox.Show("Select another folder to search in?", "Multiple folders", MessageBoxButtons.YesNo) == DialogResult.No) return;
                }
            }
        }


        private void buttonSearchClear_Click(object sender, EventArgs e)
        {
            // Clearing the box fires textBoxSearchIn_TextChanged, which empties selectedFolders
            // too.
            textBoxSearchIn.Clear();
        }

        private void textBoxSearchIn_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on each change so that it always matches the box
            // line for line.
            if (selectedFolders.Count > 0) selectedFolders.Clear();
            foreach (string path0 in textBoxSearchIn.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only double quotes at the ends are removed, so "\"C:\\My Pictures\"" becomes
                // C:\My Pictures; other whitespace around the path is kept.
                string path = path0.Trim('"');
                selectedFolders.Add(path);
            }
        }
        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Title = "Select a file";
                fileDialog.Multiselect = true; // Enable multi-select
                // Filter for all supported file types
                fileDialog.Filter = "All Supported Files|*.bmp;*.gif;*.jpg;*.png;*.tif;*.tiff|All Files|*.*";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string filePath in fileDialog.FileNames)
                    {
                        addFile(filePath);
                    }
                }
            }
        }

        private void buttonAddPaths_Click(object sender, EventArgs e)
        {
            // A closed window is disposed, so a fresh one is built in that case; otherwise the
            // existing window, with its current contents, is shown again.
            if (formAddPaths == null || formAddPaths.IsDisposed)
            {
                formAddPaths = new FormAddPaths { form1 = this, StartPosition = FormStartPosition.Manual };
            }
            // Centres the window over this form. With this form at X = 100 and Width = 800 and the
            // child 400 wide, x = 100 + (800 - 400) / 2 = 300. StartPosition is Manual so that
            // this Location is used.
            int x = Location.X + (Width - formAddPaths.Width) / 2;
            int y = Location.Y + (Height - formAddPaths.Height) / 2;
            formAddPaths.Location = new Point(x, y);
            // Show opens the window modelessly, so this form stays usable while it is open.
            formAddPaths.Show();
        }

        private bool IsImageFile(string filePath)
        {
            // Checks only the extension; the file contents are never read. ToLower makes the test
            // case-insensitive, so ".PNG" passes, and a path with no extension gives "", which
            // fails.
            string[] imageExtensions = { ".bmp", ".gif", ".jpg", ".png", ".tif", ".tiff" };
            string extension = Path.GetExtension(filePath).ToLower();
            return imageExtensions.Contains(extension);
        }

        /// <summary>
        /// Polls until the file can be opened exclusively, or until timeoutMs elapses. With the
        /// defaults 5000 and 50 that is about 100 attempts at most. Only IOException is retried,
        /// and FileNotFoundException is one, so a missing file waits out the full timeout. Any
        /// other exception, such as access denied, propagates to the caller.
        /// </summary>
        private async Task<bool> isFileReadyAsync(string filePath, int timeoutMs = 5000, int retryDelayMs = 50)
        {
            var startTime = DateTime.Now;

            while (DateTime.Now - startTime < TimeSpan.FromMilliseconds(timeoutMs))
            {
                try
                {
                    // Opening with FileShare.None fails while any other handle to the file is
                    // open, which reveals a tool still writing to it. The using block closes the
                    // stream at once.
                    using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        return true; // File is ready
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(retryDelayMs); // Wait before retrying
                }
            }

            return false; // Timed out waiting for file
        }

        /// <summary>
        /// Set to true by lockApp and back to false by unlockApp.
        /// </summary>
        private bool appLocked = false;

        /// <summary>
        /// Disables the panels and the search-side inputs for the duration of a search. unlockApp
        /// re-enables exactly the same set of controls.
        /// </summary>
        private void lockApp()
        {
            appLocked = true;
            panelPaths.Enabled = false;
            panelConsole.Enabled = false;
            panelSettings.Enabled = false;
            buttonAddFolders.Enabled = false;
            buttonSearchClear.Enabled = false;
            checkBoxIncludeSubFolders.Enabled = false;
            textBoxFilter.Enabled = false;
        }

        private void unlockApp()
        {
            appLocked = false;
            panelPaths.Enabled = true;
            panelConsole.Enabled = true;
            panelSettings.Enabled = true;
            buttonAddFolders.Enabled = true;
            buttonSearchClear.Enabled = true;
            checkBoxIncludeSubFolders.Enabled = true;
            textBoxFilter.Enabled = true;
        }

        private void buttonPathsClear_Click(object sender, EventArgs e)
        {
            // The grid and selectedFiles must be cleared together, because addFile checks for
            // duplicates against the list, not against the grid.
            dataGridViewFiles.Rows.Clear();
            selectedFiles.Clear();
            // After a compress run, buttonSubmit_Click leaves Compress and Search disabled, and
            // this handler is where they are enabled again.
            buttonSearch.Enabled = true;
            buttonSubmit.Enabled = true;
            labelStatus.Text = "Ready";
            labelSearchStatus.Text = "Ready";
            labelPathsStatus.Text = "";
        }


        /// <summary>
        /// Walks the folders on a thread-pool thread and hands the matches back to the UI thread.
        /// Because this is async void and nobody awaits it, its own try/catch is the only place its
        /// errors are handled.
        /// </summary>
        private async void buttonSearch_Click(object sender, EventArgs e)
        {
            // ToList copies the folder list, so the background walk is not affected if the search
            // box changes in the meantime.
            var paths = selectedFolders.ToList();

            // Control values are read here on the UI thread, before Task.Run, so the worker never
            // touches the controls.
            bool recursive = checkBoxIncludeSubFolders.Checked;
            string filter = textBoxFilter.Text;

            labelSearchStatus.Text = "Searching...";

            lockApp();

            try {

                await Task.Run(() => {
                    // GetDirectoryContents appends to and returns the same list it is given, so
                    // matches from every folder pile up in results.
                    List<string> results = new List<string>();
                    foreach (string path0 in paths)
                    {
                        string path = path0.Trim('"');
                        // Quoted paths are unwrapped again, and lines that are missing or name a
                        // file are skipped without a message.
                        if (Directory.Exists(path))
                            results = GetDirectoryContents(path, recursive, filter, new List<string>(), new List<string>(), false, results);
                    }

                    // Inside Task.Run this is true, so rows are added on the UI thread through
                    // Invoke, which blocks the worker until every row is in. The per-file catch
                    // keeps one failing path from stopping the rest.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate {
                            foreach (string filePath in results)
                            {
                                try { addFile(filePath); }
                                catch (Exception ex) { }
                            }
                        });
                    }
                });
                // Reached only if the task finished without throwing; otherwise the catch shows
                // "Error". Either way, finally unlocks the controls.
                labelSearchStatus.Text = "Ready";
            }
            catch (Exception ex)
            {
                labelSearchStatus.Text = "Error";
            }
            finally {
                unlockApp();
            }
        }

        /// <summary>
        /// Depth-first walk that appends matching paths to results and returns that same list.
        /// Within each folder, files are visited before subfolders. Null lists are replaced with
        /// empty ones, so only dir is required.
        /// </summary>
        public List<string> GetDirectoryContents(
            string dir,
            bool recursive = true,
            string filter = "",
            List<string> exclusions = null,
            List<string> pathExclusions = null,
            bool onlyDirs = false,
            List<string> results = null)
        {
            // Recursive calls pass this same results list down, which is how every level writes
            // into one shared output.
            if (results == null)
            {
                results = new List<string>();
            }

            if (exclusions == null)
            {
                exclusions = new List<string>();
            }

            if (pathExclusions == null)
            {
                pathExclusions = new List<string>();
            }

            List<string> files = new List<string>();
            // When a folder cannot be listed, the error goes to Console and the list stays empty.
            // That folder then adds nothing, but the rest of the walk continues.
            try { files = Directory.GetFileSystemEntries(dir).ToList(); }
            catch (UnauthorizedAccessException e) { Console.WriteLine("Access denied to the directory: " + dir); Console.WriteLine("Error: " + e.Message); }
            catch (DirectoryNotFoundException e) { Console.WriteLine("Directory not found: " + dir); Console.WriteLine("Error: " + e.Message); }
            catch (Exception e) { Console.WriteLine("An error occurred: " + e.Message); }

            var dirs = new List<string>();
            var filesOnly = new List<string>();
            foreach (var file in files)
            {
                // Entries are split into folders and non-folders so that files can be taken before
                // subfolders below.
                if (Directory.Exists(file))
                    dirs.Add(file);
                else
                    filesOnly.Add(file);
            }

            // With onlyDirs set, only folders are visited; otherwise files come first, followed by
            // folders.
            foreach (string file in onlyDirs ? dirs : filesOnly.Concat(dirs).ToList())
            {
                bool exclude = false;

                // pathExclusions patterns are matched against the full path. Any match excludes
                // the entry, and for a folder it also excludes everything beneath it.
                foreach (string pathExclusionPattern in pathExclusions)
                {
                    if (Regex.IsMatch(file, pathExclusionPattern))
                    {
                        exclude = true;
                        break;
                    }
                }

                if (!exclude)
                {
                    string fileName = Path.GetFileName(file);

                    // exclusions patterns are matched against the file or folder name only, not
                    // the full path.
                    foreach (string exclusionPattern in exclusions)
                    {
                        if (Regex.IsMatch(fileName, exclusionPattern))
                        {
                            exclude = true;
                            break;
                        }
                    }

                    if (!exclude)
                    {
                        // In a non-recursive walk every entry, folders included, is tested against
                        // the filter. In a recursive walk only non-folders are filtered, and
                        // folders are descended into instead.
                        if (!recursive || !Directory.Exists(file))
                        {
                            try
                            {
                                // The filter is matched against the full path and is
                                // case-sensitive by Regex default. The default
                                // \.(jpg|jpeg|png|gif|bmp)$ matches C:\a\b.png but not C:\a\B.PNG,
                                // and an empty filter accepts every entry.
                                if (string.IsNullOrEmpty(filter) || Regex.IsMatch(file, filter))
                                {
                                    results.Add(file);
                                }
                            }
                            catch (ArgumentException e)
                            {
                                // An invalid pattern throws on every entry, so each entry is
                                // logged and skipped, and the walk returns nothing new.
                                Console.WriteLine("Invalid regex pattern: " + filter);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("An unexpected error occurred: " + e.Message);
                            }
                        }
                        else if (Directory.Exists(file))
                        {
                            if (onlyDirs)
                            {
                                // With onlyDirs set, a folder is recorded before its contents,
                                // giving parent-before-child order.
                                results.Add(file);
                            }
                            // The return value is not needed here because it is the same results
                            // list.
                            GetDirectoryContents(file, recursive, filter, exclusions, pathExclusions, onlyDirs, results);
                        }
                    }
                }
            }

            return results;
        }


        private void addFile(string file)
        {
            // The order of checks is: strip quotes, test the extension, reject duplicates, confirm
            // the file exists. Only then is the path recorded and shown. Duplicate detection is an
            // exact string comparison, so a path with different letter case counts as new.
            string path = file.Trim('"');
            if (!IsImageFile(path)) return;
            if (selectedFiles.Contains(path)) return;
            if (!File.Exists(path)) return;
            selectedFiles.Add(path);
            // Cells are addressed by the column Names set in the designer. FileSize shows the
            // length in bytes.
            int rowIndex = dataGridViewFiles.Rows.Add();
            dataGridViewFiles.Rows[rowIndex].Cells["FilePath"].Value = path;
            var fileInfo = new System.IO.FileInfo(path);
            long fileSize = fileInfo.Length;
            dataGridViewFiles.Rows[rowIndex].Cells["FileSize"].Value = fileSize.ToString();
            ImageDimensions dimensions = getImageDimensions(path);
            // For an image that cannot be loaded, Width and Height are left blank.
            if (dimensions.HasDimensions())
            {
                dataGridViewFiles.Rows[rowIndex].Cells["ImageWidth"].Value = dimensions.Width.ToString();
                dataGridViewFiles.Rows[rowIndex].Cells["ImageHeight"].Value = dimensions.Height.ToString();
            }
        }

        /// <summary>
        /// Width and height pair in which 0 x 0 stands for "could not be read".
        /// </summary>
        private struct ImageDimensions
        {
            public int Width { get; }
            public int Height { get; }

            public ImageDimensions(int width, int height)
            {
                Width = width;
                Height = height;
            }

            /// <summary>
            /// True only when both sides are positive, so a failed load never writes zeros into the
            /// grid.
            /// </summary>
            public bool HasDimensions() => Width > 0 && Height > 0;
        }

        private static ImageDimensions getImageDimensions(string imagePath)
        {
            try
            {
                // Image.FromFile keeps the file open until the image is disposed; the using block
                // releases it before any external tool writes to the file.
                using (var img = Image.FromFile(imagePath))
                {
                    return new ImageDimensions(img.Width, img.Height);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a file that is not an image, an unsupported format or a
                // missing file, returns 0 x 0 rather than throwing.
                return new ImageDimensions(0, 0);
            }
        }

        /// <summary>
        /// Uses width for landscape or square images and height for portrait ones. When that side
        /// exceeds its limit, it becomes the limit and the other side is scaled by the same ratio
        /// and floored. For example, 2560x1440 with a 1280x720 box gives 1280x720, and 1440x2880
        /// gives 360x720. Images already inside the box come back unchanged, and the resize methods
        /// use that to skip the tool.
        /// </summary>
        private (int newWidth, int newHeight) calculateNewDimensions(int originalWidth, int originalHeight, int maxWidth, int maxHeight)
        {
            int newWidth = originalWidth;
            int newHeight = originalHeight;

            if (originalWidth > maxWidth || originalHeight > maxHeight)
            {
                if (originalWidth >= originalHeight)
                {
                    if (originalWidth > maxWidth)
                    {
                        newWidth = maxWidth;
                        newHeight = (int)Math.Floor(((double)maxWidth / originalWidth) * originalHeight);
                    }
                }
                else
                {
                    if (originalHeight > maxHeight)
                    {
                        newHeight = maxHeight;
                        newWidth = (int)Math.Floor(((double)maxHeight / originalHeight) * originalWidth);
                    }
                }
            }

            return (newWidth, newHeight);
        }

        private void calc()
        {
            try
            {
                // A blank box skips the whole update. Text that is not a number throws, the
                // exception is swallowed, and both ratio boxes keep their old values.
                if (!string.IsNullOrEmpty(textBoxMaxX.Text) && !string.IsNullOrEmpty(textBoxMaxY.Text))
                {
                    decimal x = decimal.Parse(textBoxMaxX.Text);
                    decimal y = decimal.Parse(textBoxMaxY.Text);
                    // Decimal division shown to six places: 1280 / 720 = 1.777777..., shown as
                    // "1.777778". rex and rey parse this text back, so its rounding carries into
                    // their results.
                    textBoxAspectRatio.Text = (x / y).ToString("F6");
                    ratio();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reduces width:height to lowest terms with Euclid's algorithm. Decimal input fails
        /// int.Parse, and a zero height makes % throw. Both exceptions are swallowed, leaving the
        /// box unchanged.
        /// </summary>
        private void ratio()
        {
            try
            {
                int x = int.Parse(textBoxMaxX.Text);
                int y = int.Parse(textBoxMaxY.Text);
                // Equal sides go straight to "1:1" without running the loop.
                if (y == x) { textBoxAspectRatio2.Text = "1:1"; return; }
                int a, b;
                // a takes the larger side and b the smaller, so the first remainder step already
                // shrinks the pair.
                if (y > x) { a = y; b = x; }
                else if (x > y) { a = x; b = y; }
                else { a = x; b = y; }
                int gcd = -1;
                // Worked example for 1280 x 720: 1280 % 720 = 560, 720 % 560 = 160, 560 % 160 =
                // 80, 160 % 80 = 0, so gcd = 80.
                while (gcd == -1)
                {
                    int temp = a % b;
                    if (temp == 0) gcd = b;
                    else
                    {
                        a = b;
                        b = temp;
                    }
                }
                // Dividing both sides by the gcd gives 1280/80 : 720/80 = "16:9".
                textBoxAspectRatio2.Text = (x / gcd).ToString() + ":" + (y / gcd).ToString();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs when the width is edited. With the lock checked, height = round(width / ratio); for
        /// example, 1920 / 1.777778 ≈ 1079.9999 rounds to 1080. With the lock unchecked nothing
        /// happens. An empty ratio box fails to parse, and the swallowed exception leaves the
        /// height as it was.
        /// </summary>
        private void rex()
        {
            try
            {
                if (checkBoxResizeLock.Checked)
                {
                    decimal x = decimal.Parse(textBoxMaxX.Text);
                    decimal ar = decimal.Parse(textBoxAspectRatio.Text);
                    // Math.Round on a decimal rounds a midpoint to the nearest even number.
                    textBoxMaxY.Text = Math.Round(x / ar).ToString();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs when the height is edited. With the lock checked, width = round(height * ratio);
        /// for example, 480 * 1.777778 = 853.33 gives 853. With the lock unchecked, calc recomputes
        /// the ratio from both boxes instead.
        /// </summary>
        private void rey()
        {
            try
            {
                if (checkBoxResizeLock.Checked)
                {
                    decimal y = decimal.Parse(textBoxMaxY.Text);
                    decimal ar = decimal.Parse(textBoxAspectRatio.Text);
                    textBoxMaxX.Text = Math.Round(y * ar).ToString();
                }
                else
                {
                    calc();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Main pipeline. As async void on the UI thread, each await resumes on the UI thread, so
        /// the grid and console are updated directly. Files are handled strictly one after another.
        /// </summary>
        private async void buttonSubmit_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so the grid has no placeholder row and Count is the
            // number of added files.
            if (dataGridViewFiles.Rows.Count == 0) {
                System.Windows.Forms.MessageBox.Show("No file paths provided. Please search or add paths manually (or drag and drop files).");
                return;
            }

            labelStatus.Text = "Processing...";
            labelSearchStatus.Text = "";
            buttonSubmit.Enabled = false;
            buttonSearch.Enabled = false;

            int maxFileSizeKB = 0;
            int kbValue;
            // Empty or non-numeric text leaves maxFileSizeKB at 0, and the compress methods apply
            // a size target only when it is above zero.
            if (int.TryParse(textBoxMaxSize.Text, out kbValue))
            {
                maxFileSizeKB = kbValue;
            }

            textBoxConsole.Text = "";
            // The grid is rebuilt from selectedFiles, one row per file, as the loop works through
            // them.
            dataGridViewFiles.Rows.Clear();

            for (int i = 0; i < selectedFiles.Count; i++)
            {
                string filePath = selectedFiles[i];
                var fileInfo = new System.IO.FileInfo(filePath);

                if (!fileInfo.Exists)
                {
                    textBoxConsole.AppendText($"File not found: {filePath}");
                    continue;
                }

                // Rows are only ever appended in this loop, so the last index is the row just
                // added.
                dataGridViewFiles.Rows.Add();
                int rowIndex = dataGridViewFiles.Rows.Count - 1;
                // The grid columns by index are 0 File, 1 Width, 2 Height, 3 Size and 4
                // Compressed, following the designer's column order.
                dataGridViewFiles.Rows[rowIndex].Cells[0].Value = filePath; // Path

                ImageDimensions dimensions = getImageDimensions(filePath);
                if (dimensions.HasDimensions())
                {
                    dataGridViewFiles.Rows[rowIndex].Cells[1].Value = dimensions.Width.ToString();
                    dataGridViewFiles.Rows[rowIndex].Cells[2].Value = dimensions.Height.ToString();
                }

                // The branch below is chosen by the lowercase extension without its dot. tif and
                // tiff match no branch, so those files only get their row refreshed at the end.
                string fileExt = fileInfo.Extension.TrimStart('.').ToLower();
                // The original length is captured before any change, and the final savings figure
                // is measured against it.
                long fileSize = fileInfo.Length;
                dataGridViewFiles.Rows[rowIndex].Cells[3].Value = "(pending)"; // File size

                // Handle read-only files
                if (fileInfo.IsReadOnly)
                {
                    // Clears the read-only flag so the external tools can overwrite the file in
                    // place.
                    fileInfo.IsReadOnly = false;
                }

                // Backup file if required
                if (checkBoxBackup.Checked)
                {
                    // The backup is made before any conversion or tool runs, so it holds the
                    // untouched original.
                    await backupFileAsync(fileInfo);
                }

                // Starts as false, and the final row update runs while it remains false.
                bool skipResults = false;

                if (fileExt == "bmp")
                {
                    textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                    // Convert BMP Task
                    if (checkBoxConvertBmp.Checked)
                    {
                        // On success, the row and every later step switch to the converted file.
                        // On null, processing continues with the BMP. This branch resizes but runs
                        // no compress step.
                        string newFilePath = await convertBmpAsync(fileInfo);

                        // Check if the conversion was successful
                        if (!string.IsNullOrEmpty(newFilePath))
                        {
                            // Update DataGridView and file paths
                            dataGridViewFiles.Rows[rowIndex].Cells["FilePath"].Value = newFilePath;

                            // Update for further processing
                            filePath = newFilePath;
                            fileInfo = new System.IO.FileInfo(filePath);
                        }
                    }

                    // Resize BMP Task
                    if (checkBoxMaxSize.Checked)
                    {
                        // Resizes whichever file fileInfo now points to: the converted file if
                        // conversion succeeded, otherwise the BMP.
                        await resizeBmpAsync(fileInfo);
                        await isFileReadyAsync(fileInfo.FullName);
                        // FileInfo caches its attributes, so Refresh is needed to see the length
                        // after the external tool has rewritten the file.
                        fileInfo.Refresh();
                    }
                }
                else if (fileExt == "gif")
                {
                    if (checkBoxGifToPng.Checked)
                    {
                        // Convert GIF to PNG Task
                        string newFilePath = await convertGifAsync(fileInfo);

                        // Verify if the conversion was successful
                        if (!string.IsNullOrEmpty(newFilePath))
                        {
                            // Stays true when "Export all frames" is off or no frame files are
                            // found; in that case the single-file block below processes
                            // newFilePath.
                            bool singleFramed = true;

                            if (checkBoxGifToPngAllFrames.Checked) { // multi framed
                                string baseFileName = System.IO.Path.GetFileNameWithoutExtension(newFilePath);
                                string directoryPath = System.IO.Path.GetDirectoryName(newFilePath);
                                // Collects the PNG files named like <base>-*.png in the folder of
                                // the new path.
                                string[] frameFiles = System.IO.Directory.GetFiles(directoryPath, $"{baseFileName}-*.png");

                                // print 1x frame to this row
                                string firstFrameFile = frameFiles.FirstOrDefault();
                                // The first frame takes over the GIF's own row and is resized and
                                // compressed in its place.
                                if (firstFrameFile != null) {
                                    filePath = firstFrameFile;
                                    fileInfo = new System.IO.FileInfo(filePath);
                                    textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                                    await isFileReadyAsync(fileInfo.FullName);
                                    if (checkBoxMaxSize.Checked)
                                    {
                                        // Resize PNG Task
                                        await resizePngAsync(fileInfo);
                                        await isFileReadyAsync(fileInfo.FullName);
                                        fileInfo.Refresh();
                                    }
                                    // Compress PNG Task
                                    await compressPngAsync(fileInfo, maxFileSizeKB);
                                    await isFileReadyAsync(fileInfo.FullName);
                                    fileInfo.Refresh();
                                    textBoxConsole.AppendText(Environment.NewLine);
                                    // Prevents the single-file block below from processing
                                    // newFilePath as well.
                                    singleFramed = false;
                                    dataGridViewFiles.Rows[rowIndex].Cells["FilePath"].Value = filePath;
                                }

                                // print subsequent frames to the bottom of the grid
                                foreach (var frameFile in frameFiles.Skip(1))
                                {
                                    // Each remaining frame gets its own row appended at the bottom
                                    // of the grid. Its length is read before resizing and
                                    // compressing, so its savings are measured per frame.
                                    var frameFileInfo = new System.IO.FileInfo(frameFile);
                                    long frameFileSize = frameFileInfo.Length;
                                    textBoxConsole.AppendText(frameFileInfo.FullName + Environment.NewLine);
                                    dataGridViewFiles.Rows.Add();
                                    int newRowIndex = dataGridViewFiles.Rows.Count - 1;
                                    dataGridViewFiles.Rows[newRowIndex].Cells[0].Value = frameFile;
                                    await isFileReadyAsync(frameFileInfo.FullName);
                                    if (checkBoxMaxSize.Checked)
                                    {
                                        // Resize PNG Task
                                        await resizePngAsync(frameFileInfo);
                                        await isFileReadyAsync(frameFileInfo.FullName);
                                        frameFileInfo.Refresh();
                                    }
                                    // Compress PNG Task
                                    await compressPngAsync(frameFileInfo, maxFileSizeKB);
                                    await isFileReadyAsync(frameFileInfo.FullName);
                                    frameFileInfo.Refresh();
                                    ImageDimensions frameDimensions = getImageDimensions(frameFile);
                                    if (frameDimensions.HasDimensions())
                                    {
                                        dataGridViewFiles.Rows[newRowIndex].Cells[1].Value = frameDimensions.Width.ToString();
                                        dataGridViewFiles.Rows[newRowIndex].Cells[2].Value = frameDimensions.Height.ToString();
                                    }
                                    long newFileSize = frameFileInfo.Length;
                                    // For example, a frame going from 10000 to 4000 bytes gives
                                    // (10000 - 4000) / 10000 * 100 = 60, shown as "60.00%".
                                    double frameFileSavings = (double)(frameFileSize - newFileSize) / frameFileSize * 100;
                                    dataGridViewFiles.Rows[newRowIndex].Cells[3].Value = newFileSize.ToString();
                                    dataGridViewFiles.Rows[newRowIndex].Cells[4].Value = string.Format("{0:N2}%", frameFileSavings);
                                    textBoxConsole.AppendText(Environment.NewLine);
                                }
                            }

                            // single framed Resize and Compress
                            if (singleFramed) {
                                // Update DataGridView and file paths
                                dataGridViewFiles.Rows[rowIndex].Cells["FilePath"].Value = newFilePath;

                                // Prepare for further processing
                                filePath = newFilePath;
                                // The row and the final update now refer to the PNG, while
                                // fileSize still holds the GIF's original length.
                                fileInfo = new System.IO.FileInfo(filePath);
                                textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                                await isFileReadyAsync(fileInfo.FullName);
                                if (checkBoxMaxSize.Checked)
                                {
                                    // Resize PNG Task
                                    await resizePngAsync(fileInfo);
                                    await isFileReadyAsync(fileInfo.FullName);
                                    fileInfo.Refresh();
                                }
                                // Compress PNG Task
                                await compressPngAsync(fileInfo, maxFileSizeKB);
                                await isFileReadyAsync(fileInfo.FullName);
                                fileInfo.Refresh();
                                if (skipResults) textBoxConsole.AppendText(Environment.NewLine);
                            }
                        }
                    }
                    else
                    {
                        // When the GIF stays a GIF, it is resized by gifsicle and then
                        // recompressed without any KB target.
                        textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                        if (checkBoxMaxSize.Checked)
                        {
                            // Resize GIF Task
                            await resizeGifAsync(fileInfo);
                            await isFileReadyAsync(fileInfo.FullName);
                            fileInfo.Refresh();
                        }
                        // Compress GIF Task
                        await compressGifAsync(fileInfo);
                        await isFileReadyAsync(fileInfo.FullName);
                        fileInfo.Refresh();
                    }
                }
                else if (fileExt == "jpg" || fileExt == "jpeg")
                {
                    // JPEG files are resized first and then compressed toward maxFileSizeKB.
                    textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                    if (checkBoxMaxSize.Checked)
                    {
                        // Resize JPG Task
                        await resizeJpgAsync(fileInfo);
                        await isFileReadyAsync(fileInfo.FullName);
                        fileInfo.Refresh();
                    }
                    // Compress JPG Task
                    await compressJpgAsync(fileInfo, maxFileSizeKB);
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }
                else if (fileExt == "png")
                {
                    // PNG files follow the same order: resize, then compress toward maxFileSizeKB.
                    textBoxConsole.AppendText(fileInfo.FullName + Environment.NewLine);
                    if (checkBoxMaxSize.Checked)
                    {
                        // Resize PNG Task
                        await resizePngAsync(fileInfo);
                        await isFileReadyAsync(fileInfo.FullName);
                        fileInfo.Refresh();
                    }
                    // Compress PNG Task
                    await compressPngAsync(fileInfo, maxFileSizeKB);
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }

                // Update dimensions, size, and savings in the DataGridView
                if (!skipResults)
                {
                    // Dimensions are read again from filePath, which may now be the converted file
                    // or the first frame. The size comes from the refreshed fileInfo.
                    ImageDimensions newDimensions = getImageDimensions(filePath);
                    if (newDimensions.HasDimensions())
                    {
                        dataGridViewFiles.Rows[rowIndex].Cells[1].Value = newDimensions.Width.ToString();
                        dataGridViewFiles.Rows[rowIndex].Cells[2].Value = newDimensions.Height.ToString();
                    }

                    long newFileSize = fileInfo.Length;
                    // For example, 500000 bytes becoming 200000 gives 60.00%; a file that grew
                    // gives a negative percentage.
                    double savings = (double)(fileSize - newFileSize) / fileSize * 100;
                    dataGridViewFiles.Rows[rowIndex].Cells[3].Value = newFileSize.ToString();
                    dataGridViewFiles.Rows[rowIndex].Cells[4].Value = string.Format("{0:N2}%", savings);

                    textBoxConsole.AppendText(Environment.NewLine);
                }
            }

            // Cleanup temporary files
            await cleanupTemporaryFiles(selectedFiles);

            // Compress and Search stay disabled at this point; these labels point the user to
            // Clear, which enables them again.
            labelStatus.Text = "Clear paths to restart";
            labelPathsStatus.Text = "Clear now";
        }

        /// <summary>
        /// Deletes every *.tmp file at the top level of each distinct folder that holds a processed
        /// path, not only files the tools created. Each failed delete is logged and the loop moves
        /// on.
        /// </summary>
        private async Task cleanupTemporaryFiles(List<string> filePaths)
        {
            try
            {
                // Extract unique directories from file paths
                var directories = filePaths.Select(fp => Path.GetDirectoryName(fp)).Distinct();
                foreach (var directory in directories)
                {
                    if (string.IsNullOrEmpty(directory))
                        continue; // Skip in case the path is invalid or the file is at the root

                    // Get all .tmp files in this directory
                    var tempFiles = Directory.GetFiles(directory, "*.tmp", SearchOption.TopDirectoryOnly);
                    // Files are deleted one at a time on the thread pool, so a single failure only
                    // skips that file.
                    foreach (var tempFile in tempFiles)
                    {
                        try
                        {
                            await Task.Run(() => File.Delete(tempFile));
                        }
                        catch (Exception ex)
                        {
                            textBoxConsole.AppendText($"Failed to delete temporary file: {tempFile} - {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText($"Error during temporary file cleanup: {ex.Message}");
            }
        }

        /// <summary>
        /// Copies to "Backup of &lt;name&gt;" in the same folder, overwriting an earlier backup of
        /// the same name. The console line starts with ": " so it reads as a note under the file's
        /// path line.
        /// </summary>
        private async Task backupFileAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                string backupPath = System.IO.Path.Combine(fileInfo.DirectoryName, "Backup of " + fileInfo.Name);
                await Task.Run(() => System.IO.File.Copy(fileInfo.FullName, backupPath, true));
                textBoxConsole.AppendText(": Backup of " + fileInfo.Name + Environment.NewLine);
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": backup failed - " + ex.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Runs one external command, waits for it to finish, and echoes its stdout and stderr into
        /// the console box. Both pipes are read concurrently before waiting, because waiting first
        /// could stall if the child filled a pipe buffer. A failure to start throws out to the
        /// calling method's catch.
        /// </summary>
        private async Task executeProcessAsync(string fileName, string arguments)
        {
            // UseShellExecute must be false for stream redirection to work, and CreateNoWindow
            // keeps a console window from appearing.
            var processStartInfo = new ProcessStartInfo(fileName, arguments)
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using (var process = new Process { StartInfo = processStartInfo })
            {
                process.Start();

                // Read the output and error asynchronously
                var outputTask = process.StandardOutput.ReadToEndAsync();
                var errorTask = process.StandardError.ReadToEndAsync();

                // ReadToEndAsync completes only when the stream closes, so the text appears all at
                // once, normally when the tool exits.
                var output = await outputTask;
                var error = await errorTask;

                if (!string.IsNullOrEmpty(output))
                {
                    textBoxConsole.AppendText(output);
                }

                if (!string.IsNullOrEmpty(error))
                {
                    textBoxConsole.AppendText(error);
                }

                // WaitForExit runs on the thread pool so the UI thread is not blocked while the
                // process finishes.
                await Task.Run(() => process.WaitForExit());
            }
        }

        private async Task<string> convertGifAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                // Determine the new PNG file path
                string newFilePath = System.IO.Path.ChangeExtension(fileInfo.FullName, ".png");

                // Prepare the command
                string command = "";
                // Without the [0] suffix, convert.exe receives the whole animation. With it, only
                // the first frame is converted, producing a single PNG.
                if (checkBoxGifToPngAllFrames.Checked) { 
                    command = $"convert.exe \"{fileInfo.FullName}\" \"{newFilePath}\"";
                } else {  
                    command = $"convert.exe \"{fileInfo.FullName}[0]\" \"{newFilePath}\"";
                }
                // cmd.exe /c runs the command line and exits, and the tool name is resolved by
                // cmd's normal executable search.
                await executeProcessAsync("cmd.exe", $"/c {command}");

                await isFileReadyAsync(newFilePath);

                textBoxConsole.AppendText(": GIF => PNG" + Environment.NewLine);
                // DoEvents lets the console box repaint while the long-running pipeline continues.
                Application.DoEvents();
                return newFilePath;
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": GIF => PNG failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
                // A null return tells buttonSubmit_Click to keep working on the GIF.
                return null;
            }
        }

        private async Task<string> convertBmpAsync(System.IO.FileInfo fileInfo)
        {
            string fromExt = "BMP";
            string toExt = "";
            // The target format follows the radio buttons, and JPG is checked by default in the
            // designer.
            if (radioButtonBmpToJpg.Checked) {
                toExt = "JPG";
            } else if (radioButtonBmpToPng.Checked) {
                toExt = "PNG";
            }
            try
            {
                string newFilePath = null;
                if (radioButtonBmpToJpg.Checked) {
                    newFilePath = System.IO.Path.ChangeExtension(fileInfo.FullName, ".jpg");
                    string command = $"convert.exe \"{fileInfo.FullName}\" \"{newFilePath}\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                } else if (radioButtonBmpToPng.Checked) {
                    newFilePath = System.IO.Path.ChangeExtension(fileInfo.FullName, ".png");
                    string command = $"convert.exe \"{fileInfo.FullName}\" \"{newFilePath}\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                }
                
                textBoxConsole.AppendText(": " + fromExt + " => " + toExt + Environment.NewLine);

                // Waits for the converted file to be released before refreshing and returning its
                // path.
                await isFileReadyAsync(newFilePath);

                fileInfo.Refresh();

                Application.DoEvents();
                return newFilePath;
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": " + fromExt + " => " + toExt + " failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
                return null;
            }
        }


        private async Task compressGifAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                // gifsicle reads the file and writes its output back over the same path through
                // -o.
                string command = $"gifsicle.exe \"{fileInfo.FullName}\" -o \"{fileInfo.FullName}\"";
                double originalFileSizeKB = fileInfo.Length / 1024.0;

                long fileSize = fileInfo.Length;

                await executeProcessAsync("cmd.exe", $"/c {command}");

                fileInfo.Refresh();

                double fileSizeKB = fileInfo.Length / 1024.0;

                long newFileSize = fileInfo.Length;
                
                // A line is printed only if the file shrank. For example, 2048 bytes becoming 1024
                // prints "2.00 KB => 1.00 KB (50.00%)".
                if (originalFileSizeKB > fileSizeKB)
                {
                    double savings = (double)(fileSize - newFileSize) / fileSize * 100;
                    textBoxConsole.AppendText($": {originalFileSizeKB:N2} KB => {fileSizeKB:N2} KB ({savings:N2}%){Environment.NewLine}");
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": compress failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Quantizes a PNG in place with pngquant. If the result is still over maxFileSizeKB, it
        /// retries from a saved copy with ever lower quality ranges until the file fits or the
        /// floor is reached.
        /// </summary>
        private async Task compressPngAsync(System.IO.FileInfo fileInfo, int maxFileSizeKB)
        {
            try
            {
                string originalFilePath = fileInfo.FullName;
                // The copy sits in the same folder as "temp_<name>" and serves as the starting
                // file for every retry.
                string tempCopyPath = fileInfo.DirectoryName + $"\\temp_{fileInfo.Name}";
                double originalFileSizeKB = fileInfo.Length / 1024.0;

                long fileSize = fileInfo.Length;

                // Make a copy of the original file
                System.IO.File.Copy(originalFilePath, tempCopyPath, true);
                // The first pass runs without quality bounds, and --force allows writing over the
                // existing file.
                string command = $"pngquant.exe --force --output=\"{fileInfo.FullName}\" \"{fileInfo.FullName}\"";
                await executeProcessAsync("cmd.exe", $"/c {command}");
                await isFileReadyAsync(fileInfo.FullName);
                fileInfo.Refresh();

                // The limit is compared in bytes, so 200 KB means more than 204800 bytes.
                if (maxFileSizeKB > 0 && fileInfo.Length > maxFileSizeKB * 1024)
                {
                    int quality = 100;
                    int minimumQuality = 15;

                    double fileSizeKB = fileInfo.Length / 1024.0;

                    // The quality runs 100, 95 and so on down to 15, and the ranges passed are
                    // 85-100, 80-95 and so on down to 0-15, for at most 18 attempts.
                    while (fileSizeKB > maxFileSizeKB && quality >= minimumQuality)
                    {
                        // The saved copy is restored first, so each attempt starts from the file
                        // as it was before pngquant rather than from an already-quantized result.
                        System.IO.File.Copy(tempCopyPath, originalFilePath, true);
                        command = $"pngquant.exe --quality={(quality - 15)}-{quality} --force --output=\"{fileInfo.FullName}\" \"{fileInfo.FullName}\"";

                        await executeProcessAsync("cmd.exe", $"/c {command}");

                        await isFileReadyAsync(fileInfo.FullName);

                        fileInfo.Refresh();
                        fileSizeKB = fileInfo.Length / 1024.0;
                        quality -= 5;
                    }
                }
                // The temporary copy is deleted once the loop is done.
                if (System.IO.File.Exists(tempCopyPath)) await Task.Run(() => System.IO.File.Delete(tempCopyPath));

                // Store the final file size
                double newFileSizeKB = fileInfo.Length / 1024.0;
                long newFileSize = fileInfo.Length;

                if (originalFileSizeKB > newFileSizeKB)
                {
                    double savings = (double)(fileSize - newFileSize) / fileSize * 100;
                    textBoxConsole.AppendText($": {originalFileSizeKB:N2} KB => {newFileSizeKB:N2} KB ({savings:N2}%){Environment.NewLine}");
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": compress failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Fits the image inside the Max X/Max Y box using mogrify in place. Unreadable images come
        /// back as 0 x 0, are treated as unchanged and are left alone. Non-numeric box text throws,
        /// which is logged as "resize failed".
        /// </summary>
        private async Task resizeBmpAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                ImageDimensions dimensions = getImageDimensions(fileInfo.FullName);
                int originalWidth = dimensions.Width;
                int originalHeight = dimensions.Height;

                int maxWidth = int.Parse(textBoxMaxX.Text);
                int maxHeight = int.Parse(textBoxMaxY.Text);

                var (newWidth, newHeight) = calculateNewDimensions(originalWidth, originalHeight, maxWidth, maxHeight);

                if (originalWidth != newWidth || originalHeight != newHeight)
                {
                    Application.DoEvents();
                    string command = $"mogrify.exe -resize {newWidth}x{newHeight} -interpolate bilinear \"{fileInfo.FullName}\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                    textBoxConsole.AppendText(": " + originalWidth.ToString() + " x " + originalHeight.ToString()
                        + " => " + newWidth.ToString() + " x " + newHeight.ToString() + Environment.NewLine);
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": resize failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Same as resizeBmpAsync, except that the old and new sizes are logged before the tool
        /// runs rather than after.
        /// </summary>
        private async Task resizePngAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                ImageDimensions dimensions = getImageDimensions(fileInfo.FullName);
                int originalWidth = dimensions.Width;
                int originalHeight = dimensions.Height;

                int maxWidth = int.Parse(textBoxMaxX.Text);
                int maxHeight = int.Parse(textBoxMaxY.Text);

                var (newWidth, newHeight) = calculateNewDimensions(originalWidth, originalHeight, maxWidth, maxHeight);

                if (originalWidth != newWidth || originalHeight != newHeight)
                {
                    textBoxConsole.AppendText(": " + originalWidth.ToString() + "x" + originalHeight.ToString() + " => " + newWidth.ToString() + "x" + newHeight.ToString() + Environment.NewLine);
                    Application.DoEvents();
                    string command = $"mogrify.exe -resize {newWidth}x{newHeight} -interpolate bilinear \"{fileInfo.FullName}\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": resize failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The decision to resize uses the computed size, but gifsicle's --resize-fit receives the
        /// raw box text and fits the image inside it. The logged sizes are the computed ones.
        /// </summary>
        private async Task resizeGifAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                ImageDimensions dimensions = getImageDimensions(fileInfo.FullName);
                int originalWidth = dimensions.Width;
                int originalHeight = dimensions.Height;

                int maxWidth = int.Parse(textBoxMaxX.Text);
                int maxHeight = int.Parse(textBoxMaxY.Text);

                var (newWidth, newHeight) = calculateNewDimensions(originalWidth, originalHeight, maxWidth, maxHeight);

                if (originalWidth != newWidth || originalHeight != newHeight)
                {
                    Application.DoEvents();
                    string command = "gifsicle.exe --resize-fit " + textBoxMaxX.Text + "x" + textBoxMaxY.Text + " \"" + fileInfo.FullName + "\" -o \"" + fileInfo.FullName + "\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                    textBoxConsole.AppendText(": " + originalWidth.ToString() + " x " + originalHeight.ToString()
                        + " => " + newWidth.ToString() + " x " + newHeight.ToString() + Environment.NewLine);
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": resize failed - " + ex.Message + Environment.NewLine);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Same fit-inside-the-box resize as the other formats, using mogrify and rewriting the
        /// JPEG in place.
        /// </summary>
        private async Task resizeJpgAsync(System.IO.FileInfo fileInfo)
        {
            try
            {
                ImageDimensions dimensions = getImageDimensions(fileInfo.FullName);
                int originalWidth = dimensions.Width;
                int originalHeight = dimensions.Height;

                int maxWidth = int.Parse(textBoxMaxX.Text);
                int maxHeight = int.Parse(textBoxMaxY.Text);

                var (newWidth, newHeight) = calculateNewDimensions(originalWidth, originalHeight, maxWidth, maxHeight);

                if (originalWidth != newWidth || originalHeight != newHeight)
                {
                    string command = $"mogrify.exe -resize {newWidth}x{newHeight} -interpolate bilinear \"{fileInfo.FullName}\"";
                    await executeProcessAsync("cmd.exe", $"/c {command}");
                    textBoxConsole.AppendText(": " + originalWidth.ToString() + " x " + originalHeight.ToString()
                        + " => " + newWidth.ToString() + " x " + newHeight.ToString() + Environment.NewLine);
                    Application.DoEvents();
                    await isFileReadyAsync(fileInfo.FullName);
                    fileInfo.Refresh();
                }
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": resize failed - " + ex.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Shrinks a JPEG in place with jpegoptim toward maxFileSizeKB. It keeps a copy of the
        /// starting file so that each retry begins from the same input.
        /// </summary>
        private async Task compressJpgAsync(System.IO.FileInfo fileInfo, int maxFileSizeKB)
        {
            try
            {
                string originalFilePath = fileInfo.FullName;
                string tempCopyPath = fileInfo.DirectoryName + $"\\temp_{fileInfo.Name}";
                double originalFileSizeKB = fileInfo.Length / 1024.0;

                long fileSize = fileInfo.Length;

                // Make a copy of the original file
                System.IO.File.Copy(originalFilePath, tempCopyPath, true);
                
                string command = "";
                
                // An oversized file first gets jpegoptim's --size target (for example
                // "--size=200k"); any other file gets a plain re-optimise.
                if (maxFileSizeKB > 0 && fileInfo.Length > maxFileSizeKB * 1024)
                {
                    // Apply max-size setting directly
                    command = $"jpegoptim.exe --quiet --force --overwrite --size={maxFileSizeKB}k \"{fileInfo.FullName}\"";
                } else {
                    command = $"jpegoptim.exe --quiet --force --overwrite \"{fileInfo.FullName}\"";
                }

                await executeProcessAsync("cmd.exe", $"/c {command}");
                await isFileReadyAsync(fileInfo.FullName);
                fileInfo.Refresh();

                if (maxFileSizeKB > 0 && fileInfo.Length > maxFileSizeKB * 1024)
                {
                    // Iterate through quality levels if size is still not satisfactory
                    int quality = 95;
                    int minimumQuality = 5;

                    double fileSizeKB = fileInfo.Length / 1024.0;

                    // The quality cap runs 95, 90 and so on down to 5, at most 19 attempts, and
                    // the loop stops as soon as the size is within the limit.
                    while (fileSizeKB > maxFileSizeKB && quality >= minimumQuality)
                    {
                        // The copy is restored first, so each lower --max setting is applied to
                        // the same starting file.
                        System.IO.File.Copy(tempCopyPath, originalFilePath, true);
                        command = $"jpegoptim.exe --quiet --force --overwrite --max={quality} \"{fileInfo.FullName}\"";

                        await executeProcessAsync("cmd.exe", $"/c {command}");

                        await isFileReadyAsync(fileInfo.FullName);
                        
                        fileInfo.Refresh();
                        fileSizeKB = fileInfo.Length / 1024.0;
                        quality -= 5;
                    }
                }

                // Store the final file size
                double newFileSizeKB = fileInfo.Length / 1024.0;
                long newFileSize = fileInfo.Length;

                if (originalFileSizeKB > newFileSizeKB)
                {
                    double savings = (double)(fileSize - newFileSize) / fileSize * 100;
                    textBoxConsole.AppendText($": {originalFileSizeKB:N2} KB => {newFileSizeKB:N2} KB ({savings:N2}%){Environment.NewLine}");
                }

                // Cleanup Temporary File
                if (System.IO.File.Exists(tempCopyPath)) await Task.Run(() => System.IO.File.Delete(tempCopyPath));
            }
            catch (Exception ex)
            {
                textBoxConsole.AppendText(": compress failed - " + ex.Message + Environment.NewLine);
            }
        }

        private void textBoxMaxX_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp fires after the text has changed, so rex sees the new width. Setting Text in
            // code does not raise it, which is why the preset buttons call calc themselves.
            rex();
        }

        private void textBoxMaxY_KeyUp(object sender, KeyEventArgs e)
        {
            rey();
        }
        /// <summary>
        /// Preset 1024x768: calc gives 1.333333 and, with a gcd of 256, the ratio "4:3". The lock
        /// is switched on.
        /// </summary>
        private void button4by3_Click(object sender, EventArgs e)
        {
            textBoxMaxX.Text = "1024";
            textBoxMaxY.Text = "768";
            checkBoxResizeLock.Checked = true;
            calc();
        }

        /// <summary>
        /// Preset 1280x720: 1.777778 and "16:9", matching the designer defaults for the two boxes.
        /// </summary>
        private void button16by9_Click(object sender, EventArgs e)
        {
            textBoxMaxX.Text = "1280";
            textBoxMaxY.Text = "720";
            checkBoxResizeLock.Checked = true;
            calc();
        }
        /// <summary>
        /// Preset 720x480: 1.500000, and with a gcd of 240 the ratio is shown as "3:2".
        /// </summary>
        private void buttonDvd_Click(object sender, EventArgs e)
        {
            textBoxMaxX.Text = "720";
            textBoxMaxY.Text = "480";
            checkBoxResizeLock.Checked = true;
            calc();
        }
        /// <summary>
        /// Preset 72x72: 1.000000, and ratio takes its equal-sides path to "1:1".
        /// </summary>
        private void buttonWatch_Click(object sender, EventArgs e)
        {
            textBoxMaxX.Text = "72";
            textBoxMaxY.Text = "72";
            checkBoxResizeLock.Checked = true;
            calc();
        }
        /// <summary>
        /// The size presets fill the Max. KB box, which buttonSubmit_Click reads as maxFileSizeKB.
        /// </summary>
        private void buttonSeoMaxSize_Click(object sender, EventArgs e)
        {
            textBoxMaxSize.Text = "95";
        }
        private void button200kMaxSize_Click(object sender, EventArgs e)
        {
            textBoxMaxSize.Text = "200";
        }
        private void button500kMaxSize_Click(object sender, EventArgs e)
        {
            textBoxMaxSize.Text = "500";
        }
        private void button1mMaxSize_Click(object sender, EventArgs e)
        {
            textBoxMaxSize.Text = "1000";
        }
        private void buttonClearMaxSize_Click(object sender, EventArgs e)
        {
            // "0" turns the size target off, because the compress methods apply it only when it is
            // above zero.
            textBoxMaxSize.Text = "0";
        }
    }
}
