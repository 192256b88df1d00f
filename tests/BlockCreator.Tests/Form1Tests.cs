/*
 * Builds a real Form1 and finds its controls by their designer names, pictureBox and propertyGrid.
 * It checks the preview right after construction, after closing, and after a property change on
 * the block the grid holds.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Pelrerio.Tools.BlockCreator;
using Xunit;

namespace BlockCreator.Tests
{
    /// <summary>
    /// 主窗口的测试
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// 启动后预览显示默认的块，关闭后释放绘制
        /// </summary>
        [Fact]
        public void StartShowsDefaultBlock()
        {
            using (Form1 form = new Form1())
            {
                // The form is shown so that Close raises FormClosed, whose handler runs EndPreview
                // and leaves the picture box empty.
                form.Show();
                PictureBox pictureBox = Preview(form);
                Bitmap preview = (Bitmap)pictureBox.Image;
                Assert.Equal(new Size(100, 50), preview.Size);
                // Row 0 is the top border, row 21 the separator, and row 30 the white body.
                Assert.Equal(Color.Black.ToArgb(), preview.GetPixel(50, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), preview.GetPixel(50, 21).ToArgb());
                Assert.Equal(Color.White.ToArgb(), preview.GetPixel(50, 30).ToArgb());
                form.Close();
                Assert.Null(pictureBox.Image);
            }
        }

        /// <summary>
        /// 在属性表中改变设置后重画预览
        /// </summary>
        [Fact]
        public void GridChangeRedrawsPreview()
        {
            using (Form1 form = new Form1())
            {
                // The block's properties are set directly, which raises no grid event. The test
                // then calls the grid's protected OnPropertyValueChanged through reflection, so
                // the form's handler redraws as it would after an edit in the grid.
                PropertyGrid grid = (PropertyGrid)form.Controls.Find("propertyGrid", true)[0];
                Block block = (Block)grid.SelectedObject;
                block.Width = 150;
                block.Height = 60;
                block.BackgroundColor = Color.Red;
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(null, 0) });
                Bitmap preview = (Bitmap)Preview(form).Image;
                Assert.Equal(new Size(150, 60), preview.Size);
                // Point (75,40) lies in the body below the separator, so it shows the new red
                // background.
                Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(75, 40).ToArgb());
            }
        }

        /// <summary>
        /// 窗口中的预览控件
        /// </summary>
        private static PictureBox Preview(Form1 form)
        {
            return (PictureBox)form.Controls.Find("pictureBox", true)[0];
        }
    }
}
