/*
 * Saves a blank course to a temp file and loads it back field by field, then checks that Load
 * refuses files that are not current courses and gives a telling message. The assembly attribute
 * makes every test in this assembly run one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using CourseMakerLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CourseMakerTests
{
    public class CourseFileTests
    {
        [Fact]
        public void BlankCourseSavesAndLoadsBack()
        {
            string file = Path.GetTempFileName();
            MatrixCourse blank = MatrixCourse.MakeBlankCourse();
            // Set before saving, so the loaded values show that these fields are written and read.
            blank.SecurityCode = 1234;
            blank.EditPassword = "secret";
            blank.Save(file);

            MatrixCourse loaded = MatrixCourse.Load(file);

            Assert.Equal("BLANK", loaded.InternalName);
            Assert.Equal(".project", loaded.ExerciseExtension);
            Assert.Equal(1234, loaded.SecurityCode);
            Assert.Equal("secret", loaded.EditPassword);
            Assert.True(loaded.LaunchIconEnabled);
            Assert.Equal("images/launcher.png", loaded.LaunchIconImage);
            Assert.Equal("Launch the program", loaded.LaunchIconText);
            // Color equality also compares whether a colour is named, so Blue must come back as
            // the named colour and not only as the same RGB value.
            Assert.Equal(Color.Blue, loaded.Color);
            Assert.Equal(12, loaded.SectionIcons.Count);
            Assert.Equal("menu_icons/Bookopen.gif", loaded.SectionIcons[SectionIconType.Book + 1].FileName);
            Assert.Equal("English", loaded.LanguageCollection[0].Name);
            Assert.Equal("language_icons/english.png", loaded.LanguageCollection[0].IconFile);
            SectionContent before = blank.RootSection.LanguageContent[0];
            SectionContent after = loaded.RootSection.LanguageContent[0];
            Assert.Equal(0, loaded.RootSection.ID);
            Assert.Equal(SectionIconType.Book, loaded.RootSection.Icon);
            Assert.Equal(SectionType.SinglePage, loaded.RootSection.Type);
            Assert.Equal("Root", after.Title);
            Assert.Equal("Insert content here", after.LeftContent);
            Assert.Equal("Insert content here", after.RightContent);
            // Compared with the blank course's own stamp rather than with a fixed value.
            Assert.Equal(before.LastModified, after.LastModified);
            Assert.Equal(SectionStatus.TextRequired, after.Status);
            Assert.Empty(loaded.RootSection.Subsections);

            // a colour made from RGB values comes back too
            blank.Color = Color.FromArgb(10, 20, 30);
            blank.Save(file);
            Assert.Equal(blank.Color, MatrixCourse.Load(file).Color);
            File.Delete(file);
        }

        [Theory]
        [InlineData("<MatrixLayout><title>Old</title></MatrixLayout>", "Import V1")]
        [InlineData("<Something/>", "doesn't appear to be a Course Builder course")]
        [InlineData("<MatrixCourse><FormatVersion>0.2</FormatVersion></MatrixCourse>", "unknown version")]
        public void LoadRefusesOtherFiles(string xml, string message)
        {
            string file = Path.GetTempFileName();
            // The declaration and a comment come before the root element, so the check must look
            // past them to the element that names the format.
            File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<!-- a course? -->\n" + xml);
            // Any exception type passes and only its message is checked, after the temp file is
            // deleted, so a wrong message still leaves no file behind.
            Exception e = Assert.ThrowsAny<Exception>(() => MatrixCourse.Load(file));
            File.Delete(file);
            Assert.Contains(message, e.Message);
        }
    }
}
