/*
 * Draws one item of an ImageComboBox onto a bitmap and checks that its image sits at the left and
 * its text to the right of it.
 */
using System.Drawing;
using System.Windows.Forms;
using CourseMakerLib.Controls;
using Xunit;

namespace CourseMakerTests
{
    public class ImageComboBoxTests
    {
        public class Language
        {
            public string Name { get; set; }
            public int Picture { get; set; }
        }

        class DrawnComboBox : ImageComboBox
        {
            /// <summary>
            /// OnDrawItem is protected, so this subclass lets the test call it with its own
            /// graphics.
            /// </summary>
            public void Draw(DrawItemEventArgs e) { OnDrawItem(e); }
        }

        [Fact]
        public void DrawsEachItemWithItsImageAndText()
        {
            ImageList images = new ImageList();
            images.Images.Add(new Bitmap(16, 16));
            Bitmap red = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            images.Images.Add(red);
            DrawnComboBox combo = new DrawnComboBox { ImageList = images, DisplayMember = "Name", ImageMember = "Picture" };
            // The item points at image 1, the red one, so a red pixel proves the image comes from
            // ImageMember and not from the item's index 0.
            combo.Items.Add(new Language { Name = "English", Picture = 1 });

            Bitmap drawn = new Bitmap(120, 16);
            using (Graphics g = Graphics.FromImage(drawn)) {
                g.Clear(Color.White);
                combo.Draw(new DrawItemEventArgs(g, new Font(FontFamily.GenericSansSerif, 9), new Rectangle(0, 0, 120, 16),
                                                 0, DrawItemState.None, Color.Black, Color.White));
            }

            Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(8, 8).ToArgb());
            // Dark pixels to the right of the 16-pixel image count as text drawn in black on
            // white.
            int textPixels = 0;
            for (int x = 16; x < 120; x++)
                for (int y = 0; y < 16; y++)
                    if (drawn.GetPixel(x, y).GetBrightness() < 0.5)
                        textPixels++;
            Assert.True(textPixels > 20);
        }
    }
}
