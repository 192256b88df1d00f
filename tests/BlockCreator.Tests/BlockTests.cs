/*
 * Checks through Block's public methods that image size, corners, border, title gradient and the
 * four saved slices follow the settings, by reading pixels from the results. Draw and Save use the
 * same StartDraw, DrawBlock, EndDraw order as the form. Draw copies the image before the drawing
 * ends. Save writes to a temporary file, reads it back, deletes it and checks the encoded format.
 * The pixel coordinates assume the default block is 100 by 50, with a white background and a black
 * border, as the assertions show.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Pelrerio.Tools.BlockCreator;
using Xunit;

namespace BlockCreator.Tests
{
    /// <summary>
    /// 块的绘制与保存的测试
    /// </summary>
    public class BlockTests
    {
        /// <summary>
        /// 宽、高为零或负数时取1
        /// </summary>
        [Fact]
        public void SizeBelowOneBecomesOne()
        {
            // A width of 0 and a height of -5 are each raised to 1, giving a 1 by 1 image.
            Bitmap image = Draw(new Block(0, -5, Color.White));
            Assert.Equal(new Size(1, 1), image.Size);
        }

        /// <summary>
        /// 每个圆角半径只改变自己的角，负数半径画成直角
        /// </summary>
        [Fact]
        public void NegativeRadiusDrawsSquareCorner()
        {
            // With radii -3 and 0, corners (0,0) and (99,49) stay black border pixels. The
            // untouched top-right and bottom-left corners stay rounded, so their outermost pixels
            // are white.
            Block block = new Block();
            block.TopLeftRadius = -3;
            block.BottomRightRadius = 0;
            Bitmap image = Draw(block);
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(99, 49).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(99, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(0, 49).ToArgb());
        }

        /// <summary>
        /// 边框颜色改变外框与分隔线
        /// </summary>
        [Fact]
        public void BorderColorDrawsOutlineAndSeparator()
        {
            Block block = new Block();
            block.Border.Color = Color.Red;
            Bitmap image = Draw(block);
            // Row 49 is the bottom border of the 50-high block, and row 21 is the separator under
            // the default title strip.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(50, 49).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(50, 21).ToArgb());
        }

        /// <summary>
        /// 标题栏从起始颜色渐变到结束颜色；高度为零时不画标题栏和分隔线
        /// </summary>
        [Fact]
        public void TitleStripFollowsItsSettings()
        {
            Block block = new Block();
            block.TitleBlock.StartColor = Color.Red;
            block.TitleBlock.EndColor = Color.Blue;
            block.TitleBlock.Height = 10;
            Bitmap image = Draw(block);
            // Row 1, just under the top border, is near red and row 10 is near blue. The
            // thresholds leave room for gradient blending, and row 11 is then the separator.
            Assert.True(image.GetPixel(50, 1).R > 200 && image.GetPixel(50, 1).B < 60);
            Assert.True(image.GetPixel(50, 10).B > 200 && image.GetPixel(50, 10).R < 60);
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(50, 11).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(50, 12).ToArgb());

            // A negative height drops the strip and the separator, so rows 1 and 21 both show the
            // white background.
            block.TitleBlock.Height = -1;
            image = Draw(block);
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(50, 1).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(50, 21).ToArgb());
        }

        /// <summary>
        /// 保存整块，使用所选的格式
        /// </summary>
        [Fact]
        public void SaveBlockWritesWholeBlock()
        {
            // JPEG is lossy, so only the size is checked, not pixel colors.
            Block block = new Block(120, 70, Color.White);
            using (Bitmap saved = Save(block, block.SaveBlock, ImageFormat.Jpeg))
            {
                Assert.Equal(new Size(120, 70), saved.Size);
            }
        }

        /// <summary>
        /// 保存标题栏：上边框、标题和分隔线
        /// </summary>
        [Fact]
        public void SaveTitleBlockEndsOnSeparator()
        {
            // One top border row, plus 12 title rows, plus one separator row gives 14 rows, so the
            // separator is at index 13.
            Block block = new Block();
            block.TitleBlock.Height = 12;
            using (Bitmap saved = Save(block, block.SaveTitleBlock, ImageFormat.Png))
            {
                Assert.Equal(new Size(100, 14), saved.Size);
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(50, 13).ToArgb());
            }
        }

        /// <summary>
        /// 保存分隔线下方一像素高的块体背景
        /// </summary>
        [Fact]
        public void SaveBodyBgBlockTakesRowBelowSeparator()
        {
            // The single row has the black left border at x 0 and the green background in the
            // middle.
            Block block = new Block(100, 50, Color.Green);
            using (Bitmap saved = Save(block, block.SaveBodyBgBlock, ImageFormat.Bmp))
            {
                Assert.Equal(new Size(100, 1), saved.Size);
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Green.ToArgb(), saved.GetPixel(50, 0).ToArgb());
            }
        }

        /// <summary>
        /// 保存块底部：较大的底部圆角加下边框
        /// </summary>
        [Fact]
        public void SaveTailBlockCoversLargerBottomRadius()
        {
            // The tail is 6 rows of the larger bottom radius plus one border row, 7 in all. Row 6
            // is the bottom border, and (99,0) lies on the right border.
            Block block = new Block();
            block.BottomLeftRadius = 6;
            using (Bitmap saved = Save(block, block.SaveTailBlock, ImageFormat.Gif))
            {
                Assert.Equal(new Size(100, 7), saved.Size);
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(50, 6).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(99, 0).ToArgb());
            }
        }

        /// <summary>
        /// 画块并返回其图片的副本
        /// </summary>
        private static Bitmap Draw(Block block)
        {
            block.StartDraw();
            block.DrawBlock();
            // The copy keeps the pixels readable after EndDraw.
            Bitmap image = new Bitmap(block.GetImage());
            block.EndDraw();
            return image;
        }

        /// <summary>
        /// 画块，以给定格式保存，检查文件格式并读回
        /// </summary>
        private static Bitmap Save(Block block, Action<string, ImageFormat> save, ImageFormat format)
        {
            // A GUID name keeps test runs from colliding. With no extension, the format comes only
            // from the argument.
            string filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            block.StartDraw();
            block.DrawBlock();
            save(filename, format);
            block.EndDraw();
            // Decoding from a memory copy lets the file be deleted while the bitmap is still in
            // use.
            byte[] data = File.ReadAllBytes(filename);
            File.Delete(filename);
            Bitmap saved = new Bitmap(new MemoryStream(data));
            // Comparing RawFormat proves the file was encoded in the requested format, not just
            // given a name.
            Assert.Equal(format.Guid, saved.RawFormat.Guid);
            return saved;
        }
    }
}
