/*
 * End-to-end tests of a compression run. Each test makes images with ImageMagick in the driver's
 * temporary folder, ticks options and clicks presets through the form's own handlers, and then
 * runs Compress. Results are checked in the grid cells and also in the files on disk, so a row
 * that reports planned values the file does not have still fails.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CompressImages.Tests
{
    public class CompressTests
    {
        /// <summary>
        /// The grid is cleared first so the files just added start at row 0 and counts include only
        /// them. Paths are joined with "\n", so AddPaths must take one path per line.
        /// </summary>
        private static void Compress(FormDriver driver, params string[] files)
        {
            driver.Click("buttonPathsClear_Click");
            driver.Form.AddPaths(string.Join("\n", files));
            driver.Click("buttonSubmit_Click");
            // The status text is the only sign that the run has finished, and WaitFor fails the
            // test after its default 120 seconds.
            driver.WaitFor(() => driver.Get<Label>("labelStatus").Text == "Clear paths to restart");
        }

        private static void Check(FormDriver driver, string name)
        {
            driver.Get<CheckBox>(name).Checked = true;
        }

        [Fact]
        public void JpgIsResizedToFitAndCompressedUnderMaxKilobytes()
        {
            using (var driver = new FormDriver())
            {
                // A 750x500 noise image scaled up to 3000x2000 at quality 95 comes out large
                // enough for the size check below to hold before compression.
                string jpg = driver.Magick("photo.jpg", "-size 750x500 xc:gray +noise Random -scale 3000x2000 -quality 95");
                long original = new FileInfo(jpg).Length;
                // Without this check, a source already under 200 KiB would make the later
                // assertion prove nothing.
                Assert.True(original > 200 * 1024);
                Check(driver, "checkBoxMaxSize");
                // The 16:9 preset gives a 1280x720 box, and the expected 1280x853 shows that only
                // the longer side is held to its limit: 2000*1280/3000 = 853.3, which becomes 853.
                driver.Click("button16by9_Click");
                driver.Click("button200kMaxSize_Click");
                Compress(driver, jpg);

                long compressed = new FileInfo(jpg).Length;
                Assert.True(compressed < 200 * 1024, compressed.ToString());
                Assert.Equal("1280", driver.Cell(0, "ImageWidth"));
                Assert.Equal("853", driver.Cell(0, "ImageHeight"));
                Assert.Equal(compressed.ToString(), driver.Cell(0, "FileSize"));
                // FileNewSize holds the saving as a percentage with two decimals. For example,
                // 400000 bytes compressed to 150000 gives 62.50%.
                Assert.Equal(string.Format("{0:N2}%", (double)(original - compressed) / original * 100), driver.Cell(0, "FileNewSize"));
                using (var image = Image.FromFile(jpg)) Assert.Equal(new Size(1280, 853), image.Size);
            }
        }

        [Fact]
        public void PngIsResizedAndQuantised()
        {
            using (var driver = new FormDriver())
            {
                // Under the 1280x720 box, 1600x1200 becomes 1280x960: width is the longer side, so
                // height follows the 4:3 source ratio and goes past 720.
                string png = driver.Magick("picture.png", "-size 400x300 xc:gray +noise Random -scale 1600x1200");
                Check(driver, "checkBoxMaxSize");
                driver.Click("button16by9_Click");
                Compress(driver, png);

                byte[] bytes = File.ReadAllBytes(png);
                // Byte 25 is the IHDR colour-type field: 8 signature bytes, 4 for length, 4 for
                // the chunk type, 8 for width and height, and 1 for bit depth come before it.
                Assert.Equal(3, bytes[25]); // PNG colour type 3: the palette that pngquant writes
                Assert.Equal("1280", driver.Cell(0, "ImageWidth"));
                Assert.Equal("960", driver.Cell(0, "ImageHeight"));
                // FileSize must match the number of bytes actually written.
                Assert.Equal(bytes.Length.ToString(), driver.Cell(0, "FileSize"));
            }
        }

        [Fact]
        public void GifIsResizedByGifsicle()
        {
            using (var driver = new FormDriver())
            {
                // Two solid frames make a two-frame GIF, and the watch preset's 72x72 box turns
                // 200x100 into 72x36.
                string gif = driver.Magick("animation.gif", "-size 200x100 xc:red xc:blue");
                Check(driver, "checkBoxMaxSize");
                driver.Click("buttonWatch_Click");
                Compress(driver, gif);

                Assert.Equal("72", driver.Cell(0, "ImageWidth"));
                Assert.Equal("36", driver.Cell(0, "ImageHeight"));
                Assert.Equal(new FileInfo(gif).Length.ToString(), driver.Cell(0, "FileSize"));
                // The frame count shows that resizing kept the animation.
                using (var image = Image.FromFile(gif)) Assert.Equal(2, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
            }
        }

        [Fact]
        public void GifIsConvertedToPngFirstFrameOrAllFrames()
        {
            using (var driver = new FormDriver())
            {
                // The three frames are red, lime and blue, and the upper-case name checks that the
                // extension match ignores case.
                string gif = driver.Magick("animation.gif", "-size 30x20 xc:red xc:lime xc:blue");
                string upperCaseGif = driver.Magick("UPPER.GIF", "-size 30x20 xc:red xc:lime");
                Check(driver, "checkBoxGifToPng");
                Compress(driver, gif, upperCaseGif);
                string png = Path.Combine(driver.Folder, "animation.png");
                Assert.Equal(png, driver.Cell(0, "FilePath"));
                Assert.Equal(Path.Combine(driver.Folder, "UPPER.png"), driver.Cell(1, "FilePath"));
                // The source GIF stays in place with its frames. This is also why animation.gif
                // can be compressed again below.
                using (var image = Image.FromFile(upperCaseGif)) Assert.Equal(2, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                // A red pixel at (0,0) shows that the PNG came from the first frame.
                using (var image = new Bitmap(png)) Assert.Equal(Color.Red.ToArgb(), image.GetPixel(0, 0).ToArgb());

                // With all frames ticked, each frame becomes its own row named with a zero-based
                // index suffix, so one source path grows to three rows.
                Check(driver, "checkBoxGifToPngAllFrames");
                Compress(driver, gif);
                Assert.Equal(3, driver.Grid.Rows.Count);
                for (int frame = 0; frame < 3; frame++)
                {
                    string framePath = Path.Combine(driver.Folder, "animation-" + frame + ".png");
                    Assert.Contains(driver.Grid.Rows.Cast<DataGridViewRow>(), row => (string)row.Cells["FilePath"].Value == framePath);
                }
            }
        }

        [Fact]
        public void BmpIsConvertedToJpgOrPng()
        {
            using (var driver = new FormDriver())
            {
                string first = driver.Magick("first.bmp", "-size 30x20 xc:red");
                // second.bmp is kept for the PNG pass below.
                string second = driver.Magick("second.bmp", "-size 30x20 xc:red");
                string upperCaseBmp = driver.Magick("UPPER.BMP", "-size 30x20 xc:red");
                Check(driver, "checkBoxConvertBmp");
                Compress(driver, first, upperCaseBmp);
                Assert.Equal(Path.Combine(driver.Folder, "first.jpg"), driver.Cell(0, "FilePath"));
                Assert.Equal(Path.Combine(driver.Folder, "UPPER.jpg"), driver.Cell(1, "FilePath"));
                // The BMP source is still a BMP after conversion.
                using (var image = Image.FromFile(upperCaseBmp)) Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);
                using (var image = Image.FromFile(driver.Cell(0, "FilePath"))) Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, image.RawFormat);

                // Choosing this radio button switches the output to PNG for the next run.
                driver.Get<RadioButton>("radioButtonBmpToPng").Checked = true;
                Compress(driver, second);
                Assert.Equal(Path.Combine(driver.Folder, "second.png"), driver.Cell(0, "FilePath"));
                using (var image = Image.FromFile(driver.Cell(0, "FilePath"))) Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
            }
        }

        [Fact]
        public void BackupKeepsTheOriginalBytes()
        {
            using (var driver = new FormDriver())
            {
                // Random noise makes the compressed file differ from the source, which the
                // NotEqual assertion needs.
                string png = driver.Magick("picture.png", "-size 100x100 xc:gray +noise Random");
                byte[] original = File.ReadAllBytes(png);
                Check(driver, "checkBoxBackup");
                Compress(driver, png);
                Assert.NotEqual(original, File.ReadAllBytes(png));
                // The backup sits beside the file, named "Backup of " followed by the original
                // name.
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(driver.Folder, "Backup of picture.png")));
            }
        }
    }
}
