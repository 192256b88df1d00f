/*
 * Shows one Block in a property grid and its drawing in a picture box, and saves the whole block
 * or one of its parts as an image. The constructor gives the grid the block and draws the first
 * preview. Each grid edit ends the current drawing before starting a new one, and closing the form
 * ends it. The save buttons call Block's save methods while the preview drawing is still active,
 * the same StartDraw, DrawBlock, save order the tests use.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Pelrerio.Tools.BlockCreator;

namespace BlockCreator
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class Form1 : Form
    {
        #region 字段
        /// <summary>
        /// 保存对话框中各文件类型对应的图片格式，顺序与其过滤器一致
        /// </summary>
        private static readonly ImageFormat[] _formats = { ImageFormat.Png, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Bmp };
        /// <summary>
        /// 正在编辑的块
        /// </summary>
        private Block _block = new Block();
        #endregion
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // The grid edits this same Block instance that DrawPreview and the save methods use,
            // so a change made in the grid reaches both the preview and the saved files.
            propertyGrid.SelectedObject = _block;
            DrawPreview();
        }
        #endregion
        #region 操作
        /// <summary>
        /// 画块并显示在预览中
        /// </summary>
        private void DrawPreview()
        {
            // StartDraw, DrawBlock and GetImage run in this order. The picture box is handed the
            // block's image directly, which is why EndPreview clears the box before EndDraw.
            _block.StartDraw();
            _block.DrawBlock();
            pictureBox.Image = _block.GetImage();
        }
        /// <summary>
        /// 释放预览中的绘制
        /// </summary>
        private void EndPreview()
        {
            // Clearing the box first means it no longer holds the image when the block's drawing
            // ends.
            pictureBox.Image = null;
            _block.EndDraw();
        }
        /// <summary>
        /// 询问文件名，并以所选的文件类型保存
        /// </summary>
        private void Save(Action<string, ImageFormat> save)
        {
            // Cancelling or closing the dialog returns before save is called, so no file is
            // written.
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            // FilterIndex is one-based and the filter lists PNG, GIF, JPEG, BMP, so choosing JPEG
            // gives FilterIndex 3 and _formats[2], which is ImageFormat.Jpeg.
            save(saveFileDialog.FileName, _formats[saveFileDialog.FilterIndex - 1]);
        }
        #endregion
        #region 事件
        /// <summary>
        /// 设置改变后重画预览
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Ending before redrawing pairs each StartDraw with one EndDraw, so the new drawing
            // with changed size or colors replaces the old one.
            EndPreview();
            DrawPreview();
        }
        /// <summary>
        /// 窗口关闭时释放绘制
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            EndPreview();
        }
        /// <summary>
        /// 保存整块
        /// </summary>
        private void saveBlockButton_Click(object sender, EventArgs e)
        {
            // Each button passes a different Block save method; Save supplies the chosen path and
            // format to it.
            Save(_block.SaveBlock);
        }
        /// <summary>
        /// 保存标题栏
        /// </summary>
        private void saveTitleBlockButton_Click(object sender, EventArgs e)
        {
            Save(_block.SaveTitleBlock);
        }
        /// <summary>
        /// 保存块体背景
        /// </summary>
        private void saveBodyBgBlockButton_Click(object sender, EventArgs e)
        {
            Save(_block.SaveBodyBgBlock);
        }
        /// <summary>
        /// 保存块底部
        /// </summary>
        private void saveTailBlockButton_Click(object sender, EventArgs e)
        {
            Save(_block.SaveTailBlock);
        }
        #endregion
    }
}
