/*
 * Describes the title band at the top of a block: its height and the two colours of the vertical
 * gradient Block paints across it, start colour at the top. The expandable converter shows it as
 * nested properties in a property grid.
 */
using System.ComponentModel;
using System.Drawing;

namespace Pelrerio.Tools.BlockCreator
{
    /// <summary>
    /// 块的标题
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TitleBlock
    {
        #region 字段
        /// <summary>
        /// 标题的高度
        /// </summary>
        private int _height = 20;
        /// <summary>
        /// 标题的起始颜色
        /// </summary>
        private Color _startColor = Color.LightGray;
        /// <summary>
        /// 标题的结束颜色
        /// </summary>
        private Color _endColor = Color.Gray;
        #endregion
        #region 属性
        /// <summary>
        /// 标题的高度
        /// </summary>
        public int Height
        {
            get { return _height; }
            set
            {
                // Negatives become 0. A zero height makes Block skip the title fill and divider,
                // while the slice sizes in Block simply add 0 for it.
                if (value >= 0)
                    _height = value;
                else
                    _height = 0;
            }
        }
        /// <summary>
        /// 标题的起始颜色
        /// </summary>
        public Color StartColor
        {
            get { return _startColor; }
            set { _startColor = value; }
        }
        /// <summary>
        /// 标题的结束颜色
        /// </summary>
        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }

        #endregion
    }
}
