/*
 * Tests the viewer in two parts. The first builds a ViewerForm over a two-language, three-section
 * course and drives it the way a user would, finding controls by name and then checking which
 * section the SectionViewer shows. The second has Config read a vconfig.xml next to the
 * application, then a registry key named after the course's internal name, and checks which values
 * win.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CourseMakerLib;
using CourseMakerLib.Controls;
using CourseViewer;
using Microsoft.Win32;
using Xunit;
using static CourseMakerTests.TestCourse;

namespace CourseMakerTests
{
    public class ViewerTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws
            // instead of returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        // The form is made as the start makes it once the licence check has passed.
        [Fact]
        public void WindowBrowsesTheCourse()
        {
            string root = TempDirectory();
            WriteIcon(root + "en.png", Color.Red);
            WriteIcon(root + "fr.png", Color.Blue);
            MatrixCourse course = new MatrixCourse();
            course.LanguageCollection.Add(0, new CourseLanguage { Name = "English", IconFile = "en.png", LocalisedCourseTitle = "Fruit" });
            course.LanguageCollection.Add(1, new CourseLanguage { Name = "French", IconFile = "fr.png", LocalisedCourseTitle = "Fruits" });
            // Ids 0, 1 and 2 are the ones looked up with FindSectionByID below. Only Apples is
            // expected as a search hit for "apple".
            course.RootSection = Section(0, "Root", "welcome", "", Section(1, "Apples", "red apple", ""), Section(2, "Pears", "", ""));

            // 0 and 1 are the keys given to the two languages above.
            ViewerForm form = new ViewerForm(course, root, new List<int> { 0, 1 });
            // Showing the form creates the control handles, so setting the tree's SelectedNode
            // raises its selection events.
            form.Show();
            SectionViewer viewer = Find<SectionViewer>(form, "sectionViewer");
            TreeView tree = Find<TreeView>(form, "sectionTreeView");
            Assert.Equal("Fruit", form.Text);
            Assert.Same(course.RootSection, viewer.Section);

            // The first node is the root, and its second child is Pears, id 2.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Same(course.FindSectionByID(2), viewer.Section);

            Find<TextBox>(form, "searchTextBox").Text = "apple";
            Find<Button>(form, "searchButton").PerformClick();
            ListBox hits = Find<ListBox>(form, "searchResultsListBox");
            Assert.Equal(new object[] { "Apples" }, hits.Items.Cast<object>());
            hits.SelectedIndex = 0;
            Assert.Same(course.FindSectionByID(1), viewer.Section);

            form.NavigateToSection(0);
            Assert.Same(course.RootSection, viewer.Section);

            // Index 1 is French, so the title switches to that language's localised course title
            // and the viewer's LanguageID follows.
            Find<ImageComboBox>(form, "languageComboBox").SelectedIndex = 1;
            Assert.Equal("Fruits", form.Text);
            Assert.Equal("fr Root", tree.Nodes[0].Text);
            Assert.Equal(1, viewer.LanguageID);
            form.Close();
            Directory.Delete(root, true);
        }

        [Fact]
        public void SettingsComeFromTheFileThenTheRegistry()
        {
            // The file goes in Application.StartupPath, the folder LoadFromFile reads it from in
            // this test.
            string file = Path.Combine(Application.StartupPath, "vconfig.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<ViewerConfig>\n  <Version>1</Version>\n" +
                "  <InternalName>CourseMakerTest</InternalName>\n  <Language>1033</Language>\n" +
                "  <Licence>file licence</Licence>\n  <CustomCoursePath>file.xml</CustomCoursePath>\n" +
                "  <DoBoostCMagic>true</DoBoostCMagic>\n</ViewerConfig>\n");
            Config config = new Config();
            config.LoadFromFile();
            // The file is deleted at once, and the values stay in config.
            File.Delete(file);

            Assert.Equal("CourseMakerTest", config.InternalName);
            Assert.Equal("file licence", config.LicenceCode);
            Assert.True(config.DoBoostCMagic);

            // no key for the course: the file's values stay
            config.LoadFromRegistry(config.InternalName);
            Assert.Equal("file licence", config.LicenceCode);
            Assert.Equal("file.xml", config.CustomCoursePath);

            // This records whether the parent key existed, so the cleanup below removes only what
            // the test created.
            bool hadCyriRix = Registry.LocalMachine.OpenSubKey("Software\\CyriRix") != null;
            // Writing under LocalMachine needs administrator rights.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\CyriRix\\CourseMakerTest")) {
                key.SetValue("Licence", "registry licence");
                key.SetValue("CustomExerciseLauncherLocation", "launcher");
            }
            config.LoadFromRegistry(config.InternalName);
            Registry.LocalMachine.DeleteSubKeyTree(hadCyriRix ? "Software\\CyriRix\\CourseMakerTest" : "Software\\CyriRix");

            Assert.Equal("registry licence", config.LicenceCode);
            // Once the course key exists, a value it lacks is cleared, even though the file set
            // it. Setting a launcher location also enables the launcher.
            Assert.Equal("", config.CustomCoursePath);
            Assert.Equal("launcher", config.CustomExerciseLauncherLocation);
            Assert.True(config.CustomExerciseLauncherEnabled);
        }
    }
}
