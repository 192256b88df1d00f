/*
 * Holds the border colour and a width fixed at 1 by a constant. Block reads both to set its pen
 * and to offset the title band, divider and saved slices. The ExpandableObjectConverter lets a
 * property grid expand it into its members.
 */
using System.ComponentModel;
using System.Drawing;

namespace Pelrerio.Tools.BlockCreator
{
    /// <summary>
    /// 块的边框
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Border
    {
        #region 字段
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _color = Color.Black;
        /// <summary>
        /// 边框宽度
        /// </summary>
        private const int _width = 1;
        #endregion
        #region 属性
        /// <summary>
        /// 边框宽度
        /// </summary>
        public int Width
        {
            get { return _width; }
        }
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        #endregion
    }
}
