/*
 * Builds a small version 1 course file on disk and checks what Version1Importer.ImportCourse makes
 * of it. Import writes the XML to a temporary file, imports it with fixed author, internal name
 * and security code, and deletes the file again, so each test works on its own freshly imported
 * course. The tests then check the course fields, the section tree and its ids, icon mapping and
 * dates, the icon list, and the rewriting of section links in the left content.
 */
using System;
using System.IO;
using CourseMakerLib;
using Xunit;

namespace CourseMakerTests
{
    public class Version1ImporterTests
    {
        /// <summary>
        /// A version 1 section element, as Version1Importer reads it.
        /// </summary>
        static string V1Section(string tag, string title, int icon, string left, string subsections)
        {
            // The tag is a parameter so the same builder writes both the rootsection element and
            // its child Section elements. Right content is "right " plus the title so each
            // section's text can be told apart. An empty subsections argument gives a self-closing
            // <subsections/>, which SectionRules uses to check that an empty element is read.
            return "<" + tag + "><title>" + title + "</title><type>SinglePage</type><status>1</status>" +
                "<icon>" + icon + "</icon><contents>old</contents><leftContent>" + left + "</leftContent>" +
                "<rightContent>right " + title + "</rightContent><lastModified>2007-03-01T10:00:00</lastModified>" +
                (subsections == "" ? "<subsections/>" : "<subsections>" + subsections + "</subsections>") +
                "<Visible>true</Visible></" + tag + ">";
        }

        static MatrixCourse Import()
        {
            // B is nested in A, and C is A's sibling, giving the reading order Root, A, B, C and
            // so the ids 0, 1, 2, 3 that the tests expect.
            string b = V1Section("Section", "B", 4, "b", "");
            string a = V1Section("Section", "A", 0, "a", b);
            // C's left content holds HTML escaped as entities with a link to the path 'Root'.
            // LinksPointAtSectionIds expects it unescaped, with the path turned into id 0.
            string c = V1Section("Section", "C", 2, "back to &lt;a href=\"javascript:NavigateToSection('Root')\"&gt;root&lt;/a&gt;", "");
            string root = V1Section("rootsection", "Root", 1,
                "see NavigateToSection('Root/A/B') and NavigateToSection('Root/C')", a + c);
            string icons = "";
            // Icon 12 is in the file on purpose, so IconsFrom12UpAreSkipped can check that it is
            // dropped and only the other four are kept.
            foreach (int number in new[] { 0, 1, 2, 3, 12 })
                icons += "<MatrixIcon><number>" + number + "</number><filename>icon" + number + ".gif</filename></MatrixIcon>";
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<MatrixLayout>\n  <title>Old course</title>\n" +
                "  <dataroot>c:\\data</dataroot>\n  " + root + "\n  <icons>" + icons + "</icons>\n</MatrixLayout>");
            // Author, internal name and security code come from these arguments and not from the
            // file, as ImportsAVersion1Course checks.
            MatrixCourse course = Version1Importer.ImportCourse(file, "Ann", "OLD", 42);
            File.Delete(file);
            return course;
        }

        [Fact]
        public void ImportsAVersion1Course()
        {
            MatrixCourse course = Import();

            Assert.Equal("Ann", course.Author);
            Assert.Equal("OLD", course.InternalName);
            Assert.Equal(42, course.SecurityCode);
            Assert.Equal("Old course", course.LanguageCollection[0].LocalisedCourseTitle);
            CourseSection root = course.RootSection;
            Assert.Equal("Root", root.LanguageContent[0].Title);
            Assert.Equal(SectionStatus.Completed, root.LanguageContent[0].Status);
            Assert.Equal("right Root", root.LanguageContent[0].RightContent);
            Assert.Equal(new[] { "A", "C" }, root.Subsections.ConvertAll(s => s.LanguageContent[0].Title));
            // Id 2 belongs to B, two levels down, so this also shows that nested sections can be
            // found by id.
            Assert.Equal("B", course.FindSectionByID(2).LanguageContent[0].Title);
        }

        [Fact]
        public void SectionRules()
        {
            MatrixCourse course = Import();
            CourseSection root = course.RootSection;
            CourseSection a = root.Subsections[0];

            // ids in reading order: parents before their children
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { root.ID, a.ID, a.Subsections[0].ID, root.Subsections[1].ID });
            // an empty <subsections/> gives no children, and reading goes on after it
            Assert.Empty(a.Subsections[0].Subsections);
            Assert.Equal(SectionType.SinglePage, root.Subsections[1].Type);
            // icon 1 is shown as Book, others keep their number
            Assert.Equal(SectionIconType.Book, root.Icon);
            // A was written with icon 0 and B with icon 4.
            Assert.Equal(SectionIconType.Folder, a.Icon);
            Assert.Equal(SectionIconType.Custom1, a.Subsections[0].Icon);
            // the file's date stays, with links to rewrite or without
            Assert.Equal(new DateTime(2007, 3, 1, 10, 0, 0), root.LanguageContent[0].LastModified);
            // A's left content has no links, while the root's has links that are rewritten, so the
            // two asserts cover both cases.
            Assert.Equal(new DateTime(2007, 3, 1, 10, 0, 0), a.LanguageContent[0].LastModified);
        }

        [Fact]
        public void IconsFrom12UpAreSkipped()
        {
            SectionIconCollection icons = Import().SectionIcons;
            Assert.Equal(4, icons.Count);
            // The list is keyed by the icon number cast to SectionIconType.
            Assert.Equal("icon3.gif", icons[(SectionIconType)3].FileName);
            Assert.False(icons.ContainsKey((SectionIconType)12));
        }

        [Fact]
        public void LinksPointAtSectionIds()
        {
            MatrixCourse course = Import();
            Assert.Equal("see NavigateToSection(2) and NavigateToSection(3)",
                         course.RootSection.LanguageContent[0].LeftContent);
            Assert.Equal("back to <a href=\"javascript:NavigateToSection(0)\">root</a>",
                         course.FindSectionByID(3).LanguageContent[0].LeftContent);
        }
    }
}
