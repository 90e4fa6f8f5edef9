// Stand-in: Image.ScaleToFit(Rectangle), which the served LGPL port of iTextSharp lacks; 002 calls it
// with a page size. It hands on to the port's ScaleToFit(width, height).
namespace iTextSharp.text
{
    public static class ImageExtensions
    {
        public static void ScaleToFit(this Image image, Rectangle rectangle)
        {
            image.ScaleToFit(rectangle.Width, rectangle.Height);
        }
    }
}
