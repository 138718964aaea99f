using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CourseMakerLib;

namespace CourseMakerTests
{
    /// <summary>
    /// Builds the small courses and icon files that the tests read.
    /// </summary>
    static class TestCourse
    {
        /// <summary>
        /// A section with content under language 0, and under language 1 with "fr " before the title.
        /// </summary>
        public static CourseSection Section(int id, string title, string left, string right, params CourseSection[] children)
        {
            CourseSection section = new CourseSection();
            section.ID = id;
            section.Type = SectionType.EqualSplit;
            foreach (int language in new[] { 0, 1 }) {
                SectionContent content = new SectionContent();
                content.Title = (language == 0 ? "" : "fr ") + title;
                content.LeftContent = left;
                content.RightContent = right;
                section.LanguageContent.Add(language, content);
            }
            section.Subsections.AddRange(children);
            return section;
        }

        public static string TempDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes a 16x16 PNG of one colour.
        /// </summary>
        public static void WriteIcon(string file, Color color)
        {
            using (Bitmap bitmap = new Bitmap(16, 16)) {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(file, ImageFormat.Png);
            }
        }
    }
}
