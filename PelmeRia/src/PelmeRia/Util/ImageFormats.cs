/*
 * Image file formats offered for saving: bitmap, JPEG, PNG, GIF and TIFF.
 */
namespace PelmeRia.Util
{
    /// <summary>
    /// 图片保存格式
    /// </summary>
    public enum ImageFormats
    {
        Bmp,
        Jpg,
        Png,
        Gif,
        Tif
    }
}
