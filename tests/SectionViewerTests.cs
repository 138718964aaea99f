/*
 * Drives a SectionViewer with test sections and reads back what its two panes show, through the
 * page files each pane writes, and what it writes back into the sections when editing is on. Panes
 * are found through the viewer's first control, a split container, and page files through a
 * private field of ViewPane.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CourseMakerLib;
using CourseMakerLib.Controls;
using Xunit;
using static CourseMakerTests.TestCourse;

namespace CourseMakerTests
{
    public class SectionViewerTests
    {
        static SplitContainer Split(SectionViewer viewer)
        {
            return (SplitContainer)viewer.Controls[0];
        }

        static ViewPane Pane(SectionViewer viewer, int panel)
        {
            return (ViewPane)(panel == 1 ? Split(viewer).Panel1 : Split(viewer).Panel2).Controls[0];
        }

        /// <summary>
        /// The page that a pane wrote and navigated its browser to.
        /// </summary>
        static string Page(ViewPane pane)
        {
            return File.ReadAllText(PageFile(pane));
        }

        static string PageFile(ViewPane pane)
        {
            // The path comes from the pane's private tempFilename field, so renaming that field
            // breaks these tests.
            FieldInfo file = typeof(ViewPane).GetField("tempFilename", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)file.GetValue(pane);
        }

        [Fact]
        public void ShowsASectionInItsPanes()
        {
            SectionViewer viewer = new SectionViewer();
            viewer.ContentRoot = "/course/";
            viewer.LanguageID = 1;
            CourseSection split = Section(1, "Split", "<p>left side</p>", "<p>right side</p>");

            viewer.Section = split;

            Assert.False(Split(viewer).Panel2Collapsed);
            // An EqualSplit section puts the splitter at half the width.
            Assert.Equal(Split(viewer).Width / 2, Split(viewer).SplitterDistance);
            string left = Page(Pane(viewer, 1));
            Assert.Contains("<p>left side</p>", left);
            // The base address is the content root with images and a backslash added, so relative
            // links in the page resolve under the course's images folder.
            Assert.Contains("<base href=\"/course/images\\\" />", left);
            Assert.Contains("window.external.NavigateToSection(id)", left);
            Assert.Contains("<p>right side</p>", Page(Pane(viewer, 2)));

            CourseSection single = Section(2, "Single", "one page", "");
            single.Type = SectionType.SinglePage;
            viewer.Section = single;
            // A SinglePage section hides the right panel and shows its content on the left.
            Assert.True(Split(viewer).Panel2Collapsed);
            Assert.Contains("one page", Page(Pane(viewer, 1)));

            // disposing the viewer, as its form does on closing, deletes the panes' pages
            string page = PageFile(Pane(viewer, 1));
            viewer.Dispose();
            Assert.False(File.Exists(page));
        }

        [Fact]
        public void EditedContentIsWrittenBackOnlyWhenEditing()
        {
            SectionViewer viewer = new SectionViewer();
            viewer.ContentRoot = "/course/";
            CourseSection first = Section(1, "First", "old left", "old right");
            CourseSection second = Section(2, "Second", "2 left", "2 right");

            viewer.Section = first;
            Pane(viewer, 1).HTMLContent = "lost";
            viewer.Section = second;
            // With editing off, leaving a section discards changes made in its panes.
            Assert.Equal("old left", first.LanguageContent[0].LeftContent);

            viewer.EditEnabled = true;
            viewer.Section = first;
            Pane(viewer, 1).HTMLContent = "new left";
            viewer.Section = second;
            // With editing on, leaving the section writes the panes back into its content for
            // language 0.
            Assert.Equal("new left", first.LanguageContent[0].LeftContent);
            Assert.Equal("old right", first.LanguageContent[0].RightContent);

            Pane(viewer, 2).HTMLContent = "new 2 right";
            // ForceSave writes the panes back without leaving the section.
            viewer.ForceSave();
            Assert.Equal("new 2 right", second.LanguageContent[0].RightContent);

            // after a language change, the panes' content still goes back under the language it was shown in
            viewer.LanguageID = 1;
            viewer.Section = first;
            // Language 1 of the second section keeps its original right side, while language 0
            // holds the edit.
            Assert.Equal("2 right", second.LanguageContent[1].RightContent);
            Assert.Equal("new 2 right", second.LanguageContent[0].RightContent);
        }
    }
}
