using System.Drawing.Drawing2D;
using ValriZo.Web;

namespace ValriZo
{
    #region 自定义类型
    /// <summary>
    /// 缩略图模式
    /// </summary>
    public enum ThumbnailMode
    {
        /// <summary>
        /// 根据宽高生成，图片内容可能变形
        /// </summary>
        WidthHeight,
        /// <summary>
        /// 只根据宽度缩放，按图片宽高比生成缩略图
        /// </summary>
        Width,
        /// <summary>
        /// 只根据高度缩放，按图片宽高比生成缩略图
        /// </summary>
        Height,
        /// <summary>
        /// 根据宽高生成，可能截图
        /// </summary>
        Cut
    }
    #endregion
}
