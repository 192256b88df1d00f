/*
 * Renders a block into an in-memory bitmap: a background, an optional vertical-gradient title
 * band, and a border with four independently rounded corners. It can then return the whole image
 * or save horizontal slices of it. Callers must call StartDraw first, which sizes the bitmap from
 * the current Width and Height, then DrawBlock, then any getter or Save method, and EndDraw last.
 * DrawBlock paints in a fixed order (background, title fill, frame), so the border lines land on
 * top of both fills. The Save methods cut the bitmap into a title strip, a one-pixel body row and
 * a bottom strip, each with the full width. GetImage hands out the same bitmap that EndDraw
 * disposes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Pelrerio.Tools.BlockCreator
{
    /// <summary>
    /// 块
    /// </summary>
    public class Block
    {
        #region 字段
        /// <summary>
        /// 块的宽度
        /// </summary>
        private int _width = 100;
        /// <summary>
        /// 块的高度
        /// </summary>
        private int _height = 50;
        /// <summary>
        /// 块的背景色
        /// </summary>
        private Color _backgroundColor = Color.White;
        /// <summary>
        /// 块左上角的圆角半径
        /// </summary>
        private int _topLeftRadius = 4;
        /// <summary>
        /// 块右上角的圆角半径
        /// </summary>
        private int _topRightRadius = 4;
        /// <summary>
        /// 块右下角的圆角半径
        /// </summary>
        private int _bottomRightRadius = 4;
        /// <summary>
        /// 块左下角的圆角半径
        /// </summary>
        private int _bottomLeftRadius = 4;
        /// <summary>
        /// 块的边框
        /// </summary>
        private Border _border = new Border();
        /// <summary>
        /// 块的标题区域
        /// </summary>
        private TitleBlock _titleBlock = new TitleBlock();
        /// <summary>
        /// 绘制块的GDI对象
        /// </summary>
        private Bitmap _bitmap;
        /// <summary>
        /// 绘制块的GDI对象
        /// </summary>
        private Graphics _graphics;
        #endregion
        #region 属性
        /// <summary>
        /// 块的宽度
        /// </summary>
        public int Width
        {
            get { return _width; }
            set
            {
                // Zero or negative widths become 1, because the Bitmap created in StartDraw needs
                // a positive size.
                if (value > 0)
                    _width = value;
                else
                    _width = 1;
            }
        }
        /// <summary>
        /// 块的高度
        /// </summary>
        public int Height
        {
            get { return _height; }
            set
            {
                // Same clamp as Width: a zero or negative height becomes 1.
                if (value > 0)
                    _height = value;
                else
                    _height = 1;
            }
        }
        /// <summary>
        /// 块的背景色
        /// </summary>
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }
        /// <summary>
        /// 块左上角的圆角半径
        /// </summary>
        public int TopLeftRadius
        {
            get { return _topLeftRadius; }
            set
            {
                // Only negative values are clamped, and there is no upper limit here. A radius of
                // 0 gives a square corner because MakeRoundedRectanglePath then skips that arc.
                if (value >= 0)
                    _topLeftRadius = value;
                else
                    _topLeftRadius = 0;
            }
        }
        /// <summary>
        /// 块右上角的圆角半径
        /// </summary>
        public int TopRightRadius
        {
            get { return _topRightRadius; }
            set
            {
                if (value >= 0)
                    _topRightRadius = value;
                else
                    _topRightRadius = 0;
            }
        }
        /// <summary>
        /// 块右下角的圆角半径
        /// </summary>
        public int BottomRightRadius
        {
            get { return _bottomRightRadius; }
            set
            {
                if (value >= 0)
                    _bottomRightRadius = value;
                else
                    _bottomRightRadius = 0;
            }
        }
        /// <summary>
        /// 块左下角的圆角半径
        /// </summary>
        public int BottomLeftRadius
        {
            get { return _bottomLeftRadius; }
            set
            {
                if (value >= 0)
                    _bottomLeftRadius = value;
                else
                    _bottomLeftRadius = 0;
            }
        }
        /// <summary>
        /// 块的边框
        /// </summary>
        public Border Border
        {
            get { return _border; }
            set { _border = value; }
        }
        /// <summary>
        /// 块的标题区域
        /// </summary>
        public TitleBlock TitleBlock
        {
            get { return _titleBlock; }
            set { _titleBlock = value; }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Block()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public Block(int width, int height, Color backgroundColor)
        {
            // Assigns through the properties so the width and height clamps also apply to
            // constructor arguments.
            Width = width;
            Height = height;
            BackgroundColor = backgroundColor;
        }
        #endregion
        #region 操作
        /// <summary>
        /// 初始化绘制上下文
        /// </summary>
        public void StartDraw()
        {
            // The bitmap size is fixed here. Changing Width or Height later does not resize it,
            // while DrawBlock and the Save methods use the new values.
            _bitmap = new Bitmap(Width, Height);
            _graphics = Graphics.FromImage(_bitmap);
        }
        /// <summary>
        /// 释放绘制上下文
        /// </summary>
        public void EndDraw()
        {
            // After this, GetImage's result is disposed, and the Save methods or DrawBlock fail
            // until StartDraw runs again.
            _graphics.Dispose();
            _bitmap.Dispose();
        }
        /// <summary>
        /// 画块
        /// </summary>
        public void DrawBlock()
        {
            // The square background fill also colours the pixels outside the rounded corners,
            // since the frame path is drawn over it rather than clipping it.
            Brush brush = new SolidBrush(BackgroundColor);
            //背景填充
            _graphics.FillRectangle(brush, 0, 0, Width, Height);
            brush.Dispose();
            //标题区域填充
            FillTitleBlock();
            //画边框
            DrawFrame();
        }
        /// <summary>
        /// 画边框
        /// </summary>
        private void DrawFrame()
        {
            Pen pen = new Pen(Border.Color, Border.Width);
            // The path spans the whole bitmap, so the border sits on the outermost pixels.
            GraphicsPath path = MakeRoundedRectanglePath(new Rectangle(0, 0, Width, Height), TopLeftRadius, TopRightRadius, BottomRightRadius, BottomLeftRadius);
            _graphics.DrawPath(pen, path);
            // Draws a divider just under the title band. With the defaults (border 1, title 20,
            // width 100) it runs along y = 21 from x = 1 to x = 98, inside the side borders.
            if (TitleBlock.Height > 0)
                _graphics.DrawLine(pen, Border.Width, Border.Width + TitleBlock.Height, Width - Border.Width - 1, Border.Width + TitleBlock.Height);
            path.Dispose();
            pen.Dispose();
        }
        /// <summary>
        /// 填充标题区域
        /// </summary>
        private void FillTitleBlock()
        {
            // With no title band there is nothing to fill, and DrawFrame likewise omits the
            // divider.
            if (TitleBlock.Height <= 0)
                return;
            Point startPoint = new Point(Border.Width, Border.Width);
            // The gradient runs vertically from y = Border.Width to y = Border.Width +
            // TitleBlock.Height, i.e. from 1 to 21 with the defaults.
            Point endPoint = new Point(Border.Width, Border.Width + TitleBlock.Height);
            LinearGradientBrush brush = new LinearGradientBrush(startPoint, endPoint, TitleBlock.StartColor, TitleBlock.EndColor);
            // The height of Border.Width + TitleBlock.Height + 1 (22 by default) makes the path's
            // bottom edge land on row 21, the divider row.
            Rectangle backgroundTitleRectangle = new Rectangle(0, 0, Width, Border.Width + TitleBlock.Height + 1);
            // Zero bottom radii keep the lower edge of the title band square where it meets the
            // body.
            GraphicsPath path = MakeRoundedRectanglePath(backgroundTitleRectangle, TopLeftRadius, TopRightRadius, 0, 0);
            _graphics.FillPath(brush, path);
            path.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// 绘制一个带有圆角的矩形区域路径
        /// </summary>
        private GraphicsPath MakeRoundedRectanglePath(Rectangle rectangle, int topLeftRadius, int topRightRadius, int bottomRightRadius, int bottomLeftRadius)
        {
            // Builds the outline clockwise from the top-left, giving each corner an arc whose
            // bounding square is twice its radius. Right and bottom edges use Right - 1 and Bottom
            // - 1 so the outline falls on the last pixel column and row. For example, with width
            // 100 and radius 4, the top-right arc box starts at x = 91 and ends at x = 99.
            GraphicsPath path = new GraphicsPath();
            if (topLeftRadius > 0)
                path.AddArc(rectangle.Left, rectangle.Top, topLeftRadius * 2, topLeftRadius * 2, 180f, 90f);
            path.AddLine(rectangle.Left + topLeftRadius, rectangle.Top, rectangle.Right - topRightRadius - 1, rectangle.Top);
            if (topRightRadius > 0)
                path.AddArc(rectangle.Right - topRightRadius * 2 - 1, rectangle.Top, topRightRadius * 2, topRightRadius * 2, 270f, 90f);
            path.AddLine(rectangle.Right - 1, rectangle.Top + topRightRadius, rectangle.Right - 1, rectangle.Bottom - bottomRightRadius - 1);
            if (bottomRightRadius > 0)
                path.AddArc(rectangle.Right - bottomRightRadius * 2 - 1, rectangle.Bottom - bottomRightRadius * 2 - 1, bottomRightRadius * 2, bottomRightRadius * 2, 0f, 90f);
            path.AddLine(rectangle.Right - bottomRightRadius - 1, rectangle.Bottom - 1, rectangle.Left + bottomLeftRadius, rectangle.Bottom - 1);
            if (bottomLeftRadius > 0)
                path.AddArc(rectangle.Left, rectangle.Bottom - bottomLeftRadius * 2 - 1, bottomLeftRadius * 2, bottomLeftRadius * 2, 90f, 90f);
            // The closing left edge ends at Top + topLeftRadius, which is where the first arc
            // began.
            path.AddLine(rectangle.Left, rectangle.Bottom - bottomLeftRadius - 1, rectangle.Left, rectangle.Top + topLeftRadius);
            return path;
        }
        #endregion
        #region 获取或保存
        /// <summary>
        /// 获取块的整体快照
        /// </summary>
        public Image GetImage()
        {
            // Returns the live bitmap rather than a copy. It is null before the first StartDraw.
            return _bitmap;
        }
        /// <summary>
        /// 将块保存为一个张整体图片
        /// </summary>
        public void SaveBlock(string filename, ImageFormat format)
        {
            _bitmap.Save(filename, format);
        }
        /// <summary>
        /// 保存标题栏图片（标题栏+边框）
        /// </summary>
        public void SaveTitleBlock(string filename, ImageFormat format)
        {
            // The height is twice the border plus the title (22 by default), covering the top
            // border, the title band and the divider. Drawing at (0,0) keeps only those top rows
            // of the full image.
            Bitmap bitmap = new Bitmap(Width, Border.Width * 2 + TitleBlock.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawImage(_bitmap, new Point(0, 0));
            // The file is written before the temporary graphics and bitmap are disposed.
            bitmap.Save(filename, format);
            graphics.Dispose();
            bitmap.Dispose();
        }
        /// <summary>
        /// 保存块体背景图片（一像素高）
        /// </summary>
        public void SaveBodyBgBlock(string filename, ImageFormat format)
        {
            Bitmap bitmap = new Bitmap(Width, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            // The source row is y = 2 * Border.Width + TitleBlock.Height, which is 22 by default:
            // the first row under the divider. It holds the side border pixels and the background
            // colour.
            Rectangle srcRectangle = new Rectangle(0, Border.Width * 2 + TitleBlock.Height, bitmap.Width, bitmap.Height);
            graphics.DrawImage(_bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), srcRectangle, GraphicsUnit.Pixel);
            bitmap.Save(filename, format);
            graphics.Dispose();
            bitmap.Dispose();
        }
        /// <summary>
        /// 保存块底部图片（底部圆角+边框）
        /// </summary>
        public void SaveTailBlock(string filename, ImageFormat format)
        {
            // The strip height is the border plus the larger bottom radius, 5 by default. It is
            // taken from y = Height - 5 (45 for height 50), so it ends at the bottom border row, y
            // = 49.
            Bitmap bitmap = new Bitmap(Width, Border.Width + Math.Max(BottomLeftRadius, BottomRightRadius));
            Graphics graphics = Graphics.FromImage(bitmap);
            Rectangle srcRectangle = new Rectangle(0, Height - Border.Width - Math.Max(BottomLeftRadius, BottomRightRadius), bitmap.Width, bitmap.Height);
            graphics.DrawImage(_bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), srcRectangle, GraphicsUnit.Pixel);
            bitmap.Save(filename, format);
            graphics.Dispose();
            bitmap.Dispose();
        }
        #endregion
    }
}
