using System.Drawing;
using System.Windows.Forms;

namespace CostingEditDialogs
{
    /// <summary>
    /// The images of the hierarchy tree, drawn (no image strip is stored with the form): 0/1 group unchecked/
    /// checked, 2/3 the second group pair, 4/5 item unchecked/checked, 6 item in a groups-only tree, 7 item
    /// already used, 8 hierarchy.
    /// </summary>
    internal static class TreeImages
    {
        public static void Fill(ImageList images)
        {
            Color[] fill = { Color.Khaki, Color.Khaki, Color.LightSteelBlue, Color.LightSteelBlue, Color.White, Color.White, Color.Gainsboro, Color.Silver, Color.SteelBlue };
            for (int i = 0; i < fill.Length; i++)
            {
                Bitmap image = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(image))
                using (Pen mark = new Pen(i == 7 ? Color.DarkRed : Color.DarkGreen, 2))
                {
                    g.Clear(Color.Transparent);
                    using (SolidBrush brush = new SolidBrush(fill[i]))
                        g.FillRectangle(brush, 1, 2, 13, 12);
                    g.DrawRectangle(Pens.DimGray, 1, 2, 13, 12);
                    if (i == 1 || i == 3 || i == 5)
                        g.DrawLines(mark, new[] { new Point(3, 8), new Point(6, 11), new Point(12, 4) });
                    if (i == 7)
                    {
                        g.DrawLine(mark, 4, 5, 11, 12);
                        g.DrawLine(mark, 11, 5, 4, 12);
                    }
                }
                images.Images.Add(image);
            }
        }
    }
}
