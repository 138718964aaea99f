/*
 * Checks the tree nodes built from a section tree, the lookup of sections by id, and the image
 * lists that the form's combo box and tree draw from.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CourseMakerLib;
using Xunit;
using static CourseMakerTests.TestCourse;

namespace CourseMakerTests
{
    public class SectionTreeTests
    {
        [Fact]
        public void BuildsTheTreeOfSections()
        {
            MatrixCourse course = new MatrixCourse();
            course.RootSection = Section(0, "Root", "", "", Section(5, "A", "", "", Section(7, "B", "", "")));
            course.RootSection.Subsections[0].Icon = SectionIconType.Custom2;

            TreeNode root = course.RootSection.BuildTreeNode(1);

            Assert.Equal("fr Root", root.Text);
            // The node's Tag holds the section id, which selection handlers cast back to int to
            // look the section up.
            Assert.Equal(0, root.Tag);
            // Each icon takes two neighbouring slots, the plain image then the selected one, as 2
            // and 3 here and 6 and 7 for Custom2.
            Assert.Equal(new[] { 2, 3 }, new[] { root.ImageIndex, root.SelectedImageIndex });
            TreeNode a = root.Nodes[0];
            Assert.Equal(5, a.Tag);
            Assert.Equal(new[] { 6, 7 }, new[] { a.ImageIndex, a.SelectedImageIndex });
            Assert.Equal("fr B", a.Nodes[0].Text);
            Assert.Same(course.RootSection.Subsections[0].Subsections[0], course.FindSectionByID((int)a.Nodes[0].Tag));
            Assert.Same(course.RootSection, course.FindSectionByID(0));
            // An id that no section has gives null.
            Assert.Null(course.FindSectionByID(6));
        }

        [Fact]
        public void ImageListsHoldTheIconsInOrder()
        {
            string root = TempDirectory();
            WriteIcon(root + "red.png", Color.Red);
            WriteIcon(root + "blue.png", Color.Blue);
            LanguageCollection languages = new LanguageCollection();
            languages.Add(9, new CourseLanguage { IconFile = "blue.png" });
            // Added as 9 then 1: the images follow this order of adding, not the order of the
            // keys.
            languages.Add(1, new CourseLanguage { IconFile = "red.png" });
            SectionIconCollection icons = new SectionIconCollection();
            icons.Add(SectionIconType.Folder, new SectionIcon("red.png"));
            icons.Add(SectionIconType.Custom1, new SectionIcon("missing.png"));

            ImageList languageImages = languages.BuildImageList(root);
            ImageList iconImages = icons.BuildImageList(root);
            // The folder is gone before the checks, so the image lists hold the images themselves.
            Directory.Delete(root, true);

            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)languageImages.Images[0]).GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)languageImages.Images[1]).GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)iconImages.Images[0]).GetPixel(8, 8).ToArgb());
            // an icon file that fails to load gets the blank placeholder
            Assert.Equal(2, iconImages.Images.Count);
            // The placeholder still takes a slot, keeping later indexes in step, and is fully
            // transparent.
            Assert.Equal(0, ((Bitmap)iconImages.Images[1]).GetPixel(8, 8).A);
        }
    }
}
