/*
 * Tests of Form1 outside the compression run: search, the paste window, drag and drop, clearing,
 * the resize rule and the presets. Each test builds a FormDriver, reaches controls and handlers by
 * their field and method names, and checks the grid and text boxes afterwards. Where a search may
 * return files in any order, the tests look rows up instead of relying on their position.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CompressImages.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsIconAndDivider()
        {
            using (var driver = new FormDriver())
            {
                Assert.NotNull(driver.Form.Icon);
                // The divider image is expected to be 508 pixels wide.
                Assert.Equal(508, driver.Get<PictureBox>("pictureBoxSearchDivider").Image.Width);
            }
        }

        [Fact]
        public void SearchListsMatchingImagesWithSizeAndDimensions()
        {
            using (var driver = new FormDriver())
            {
                string jpg = driver.Magick("a.jpg", "-size 40x30 xc:red");
                driver.Magick("b.png", "-size 20x10 xc:blue");
                // A text file and an image in a subfolder let one folder test both the image-type
                // filter and the subfolder option.
                File.WriteAllText(Path.Combine(driver.Folder, "notes.txt"), "not an image");
                Directory.CreateDirectory(Path.Combine(driver.Folder, "sub"));
                driver.Magick(Path.Combine("sub", "c.gif"), "-size 8x8 xc:green");
                // Folders are entered one per line, each ending with a newline.
                driver.Get<TextBox>("textBoxSearchIn").Text = driver.Folder + Environment.NewLine;
                var subFolders = driver.Get<CheckBox>("checkBoxIncludeSubFolders");
                var filter = driver.Get<TextBox>("textBoxFilter");

                // Each search clears the grid first, so the returned count holds only this
                // search's rows. It then waits for the search status to read Ready.
                Func<int> search = () =>
                {
                    driver.Click("buttonPathsClear_Click");
                    driver.Click("buttonSearch_Click");
                    driver.WaitFor(() => driver.Get<Label>("labelSearchStatus").Text == "Ready");
                    return driver.Grid.Rows.Count;
                };

                // The three are a.jpg, b.png and sub/c.gif, with the text file left out. Unticking
                // subfolders then drops c.gif.
                Assert.Equal(3, search());
                subFolders.Checked = false;
                Assert.Equal(2, search());
                // Row order is not fixed, so the jpg's row is found rather than assumed.
                int row = driver.Cell(0, "FilePath") == jpg ? 0 : 1;
                Assert.Equal(jpg, driver.Cell(row, "FilePath"));
                Assert.Equal("40", driver.Cell(row, "ImageWidth"));
                Assert.Equal("30", driver.Cell(row, "ImageHeight"));
                Assert.Equal(new FileInfo(jpg).Length.ToString(), driver.Cell(row, "FileSize"));
                // The filter is a regular expression over the path, and only b.png ends in .png.
                filter.Text = @"\.png$";
                Assert.Equal(1, search());
                // An unbalanced pattern is expected to match nothing rather than fail the search.
                filter.Text = "(";
                Assert.Equal(0, search());
            }
        }

        [Fact]
        public void AddPathsWindowAddsThePastedImages()
        {
            using (var driver = new FormDriver())
            {
                string first = driver.Magick("a.png", "-size 8x8 xc:red");
                string second = driver.Magick("b.gif", "-size 8x8 xc:red");
                driver.Click("buttonAddPaths_Click");
                var window = driver.Get<FormAddPaths>("formAddPaths");
                // PerformClick raises Click only when the button can be selected, which needs the
                // window to be shown.
                Assert.True(window.Visible);
                var text = (TextBox)window.Controls["textBoxPaths"];
                // The missing file in the middle is expected to be skipped, leaving two rows.
                // Lines end with "\r\n" here and "\n" in CompressTests, so both line endings must
                // split.
                text.Text = first + "\r\n" + Path.Combine(driver.Folder, "missing.png") + "\r\n" + second;
                ((Button)window.Controls["buttonAdd"]).PerformClick();
                Assert.Equal(2, driver.Grid.Rows.Count);
                window.Close();
            }
        }

        [Fact]
        public void DroppedFilesBecomeRowsAndDroppedFoldersAreListed()
        {
            using (var driver = new FormDriver())
            {
                string image = driver.Magick("a.jpg", "-size 8x8 xc:red");
                var files = new DataObject(DataFormats.FileDrop, new[] { image });
                // Effect starts as None, and DragEnter must set it to Copy for a file drop.
                var enter = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                driver.Call("DataGridViewFiles_DragEnter", driver.Grid, enter);
                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                // The same arguments go on to DragDrop, since the dropped data has not changed.
                driver.Call("DataGridViewFiles_DragDrop", driver.Grid, enter);
                Assert.Equal(image, driver.Cell(0, "FilePath"));

                var folders = new DataObject(DataFormats.FileDrop, new[] { driver.Folder });
                // A folder dropped on the search box is written as a line of its own.
                driver.Call("TextBoxSearchIn_DragDrop", driver.Grid, new DragEventArgs(folders, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
                Assert.Equal(driver.Folder + Environment.NewLine, driver.Get<TextBox>("textBoxSearchIn").Text);
            }
        }

        [Fact]
        public void ClearEmptiesGridStatusAndSearchBox()
        {
            using (var driver = new FormDriver())
            {
                driver.Form.AddPaths(driver.Magick("a.png", "-size 8x8 xc:red"));
                // These labels are set by hand to look like a finished run, so clearing has
                // something to reset.
                driver.Get<Label>("labelStatus").Text = "Clear paths to restart";
                driver.Get<Label>("labelPathsStatus").Text = "Clear now";
                driver.Click("buttonPathsClear_Click");
                Assert.Equal(0, driver.Grid.Rows.Count);
                Assert.Equal("Ready", driver.Get<Label>("labelStatus").Text);
                Assert.Equal("", driver.Get<Label>("labelPathsStatus").Text);

                driver.Get<TextBox>("textBoxSearchIn").Text = driver.Folder;
                driver.Click("buttonSearchClear_Click");
                Assert.Equal("", driver.Get<TextBox>("textBoxSearchIn").Text);
            }
        }

        [Fact]
        public void ResizeFitsTheLongerSideAndLeavesSmallImages()
        {
            using (var driver = new FormDriver())
            {
                // Call returns the boxed value tuple, so these compare equal only if the method
                // returns (int, int). The expected values fit the longer side to its own limit:
                // 3000x2000 gets width 1280 and height 853, past 720. 2000x3000 gets height 720
                // and width 480. 640x480 already fits and is kept.
                Assert.Equal((1280, 853), driver.Call("calculateNewDimensions", 3000, 2000, 1280, 720));
                Assert.Equal((480, 720), driver.Call("calculateNewDimensions", 2000, 3000, 1280, 720));
                Assert.Equal((640, 480), driver.Call("calculateNewDimensions", 640, 480, 1280, 720));
            }
        }

        [Fact]
        public void PresetsSetSizesRatiosAndMaxKilobytes()
        {
            using (var driver = new FormDriver())
            {
                var maxX = driver.Get<TextBox>("textBoxMaxX");
                var maxY = driver.Get<TextBox>("textBoxMaxY");
                Func<string> settings = () => maxX.Text + "x" + maxY.Text + " " + driver.Get<TextBox>("textBoxAspectRatio").Text + " " + driver.Get<TextBox>("textBoxAspectRatio2").Text;
                driver.Click("button16by9_Click");
                // Each preset sets both limits, the ratio with six decimals, and the ratio in
                // reduced form.
                Assert.Equal("1280x720 1.777778 16:9", settings());
                driver.Click("buttonDvd_Click");
                Assert.Equal("720x480 1.500000 3:2", settings());
                driver.Click("buttonWatch_Click");
                Assert.Equal("72x72 1.000000 1:1", settings());
                driver.Click("button4by3_Click");
                Assert.Equal("1024x768 1.333333 4:3", settings());

                maxX.Text = "2048";
                // With the lock on, typing a width recomputes the height from the 4:3 ratio left
                // by the last preset: 2048 / 1.333333 = 1536.
                driver.Call("textBoxMaxX_KeyUp", maxX, new KeyEventArgs(Keys.D8));
                Assert.Equal("1536", maxY.Text);
                driver.Get<CheckBox>("checkBoxResizeLock").Checked = false;
                maxY.Text = "1024";
                // With the lock off, a new height keeps the width and recomputes the ratio
                // instead: 2048 / 1024 gives 2.000000 and 2:1.
                driver.Call("textBoxMaxY_KeyUp", maxY, new KeyEventArgs(Keys.D4));
                Assert.Equal("2048x1024 2.000000 2:1", settings());

                var maxSize = driver.Get<TextBox>("textBoxMaxSize");
                string kilobytes = "";
                // The buttons are clicked in order and each result is appended, with the clear
                // button setting 0.
                foreach (string handler in new[] { "buttonSeoMaxSize_Click", "button200kMaxSize_Click", "button500kMaxSize_Click", "button1mMaxSize_Click", "buttonClearMaxSize_Click" })
                {
                    driver.Click(handler);
                    kilobytes += maxSize.Text + " ";
                }
                Assert.Equal("95 200 500 1000 0 ", kilobytes);
            }
        }
    }
}
