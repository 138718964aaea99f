using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace CourseMakerLib {
    public class Version1Importer {
        /// <summary>
        /// Sections get ids in reading order, starting at 0. ImportCourse resets this counter, so
        /// the root of each import is always 0.
        /// </summary>
        static int sectionCount = 0;
        // icon number used by V1 courses for a finished book
        private const int BookFinishedIcon = 1;
        // icon numbers at or above this are not imported
        private const int MaxImportedIcon = 12;

        public static MatrixCourse ImportCourse(string file, string authors, string internalname, int securitycode) {
            sectionCount=0;
            MatrixCourse course = new MatrixCourse();
            course.Author = authors;
            course.InternalName = internalname;
            course.SecurityCode = securitycode;
            course.Color = Color.CadetBlue;
            // A V1 course has one language, and everything imported goes under language id 0.
            CourseLanguage language = new CourseLanguage();
            language.Name = "English";
            language.IconFile = "language_icons/english.png";
            
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(file, settings);


            try {
                reader.ReadStartElement("MatrixLayout");
                reader.ReadStartElement("title");
                language.LocalisedCourseTitle = reader.ReadContentAsString();
                reader.ReadEndElement();

                course.LanguageCollection.Add(0, language);

                reader.ReadStartElement("dataroot");
                reader.ReadContentAsString();
                reader.ReadEndElement();

                // In V1 files the section tree comes before the icon table, so it must be read first.
                course.RootSection =ProcessSection(reader, true);            


                // read the table of icons the section may have used
                reader.ReadStartElement("icons");
                while (reader.IsStartElement("MatrixIcon")) {
                    reader.ReadStartElement("MatrixIcon");
                    // read the number associated with the file path
                    int number = reader.ReadElementContentAsInt("number", "");
                    string filename = reader.ReadElementContentAsString("filename", "");
                    SectionIcon sicon = new SectionIcon(filename);
                    if (number < MaxImportedIcon) {
                        course.SectionIcons.Add((SectionIconType) number, sicon);
                    }
                    reader.ReadEndElement();
                }
            }
            finally {
                // we have stopped parsing the file here, however the reading ended.
                reader.Close();
            }
            // recheck to make sure all of the links we have produced are valid.
            fixUpSection(course, course.RootSection);
            return course;

        }
        /// <summary>
        /// Go through the course tree fixing any NavigateToSection links that use
        /// paths and not section ids.
        /// </summary>
        /// <param name="course">course to fix up</param>
        /// <param name="section">current section we are checking</param>
        private static void fixUpSection(MatrixCourse course, CourseSection section) {
            foreach (SectionContent content in section.LanguageContent.Values) {
                // the content setters stamp the current time, so the date read from the file is put back
                DateTime lastModified = content.LastModified;
                content.LeftContent = fixUpLinks(course, content.LeftContent);
                content.RightContent = fixUpLinks(course, content.RightContent);
                content.LastModified = lastModified;
            }
            foreach (CourseSection child in section.Subsections) {
                fixUpSection(course, child);
            }
        }
        /// <summary>
        /// Look for any links that use titles instead of ids, and squash them into using the 
        /// section id instead.
        /// </summary>
        /// <param name="course">course the links point into</param>
        /// <param name="text">text containing the links</param>
        /// <returns>the text with the links changed to section ids</returns>
        private static string fixUpLinks(MatrixCourse course, string text) {
            // Each pass replaces one quoted path with a number and removes its quote, so that
            // occurrence no longer matches. The loop ends when none remain.
            while (text.Contains("NavigateToSection('")) {
                int start = text.IndexOf("NavigateToSection('") + "NavigateToSection('".Length;
                int end = text.IndexOf("'", start);
                string linktext = text.Substring(start, end - start);
                // first tokenize the string -- assume that there are slashes between them.
                string[] link = linktext.Split(new char[] { '/' });
                CourseSection section = course.RootSection;
                // go through the token making sure that the supposed path actually exists
                for (int x = 1; x < link.Length; x++) {
                    foreach (CourseSection child in section.Subsections) {
                        if (child.LanguageContent[0].Title == link[x]) {
                            section = child;
                            break;
                        }
                    }
                }
                // start - 1 is the opening quote, and end - start + 2 covers the path plus both
                // quotes. Example: "NavigateToSection('Root/Intro')" becomes
                // "NavigateToSection(3)" when Intro has id 3.
                text = text.Remove(start - 1, end - start + 2);
                text = text.Insert(start - 1,  section.ID.ToString());
            }
            return text;
        }

        private static CourseSection ProcessSection(XmlReader reader, bool root){
            CourseSection section = new CourseSection();
            // The id is taken before the children are read, so ids follow pre-order and a parent's
            // id is lower than its children's.
            section.ID = sectionCount;
            sectionCount ++;

            SectionContent content = new SectionContent();
            
            if( root == true) {
                reader.ReadStartElement("rootsection");
            } else {
                    reader.ReadStartElement("Section");
            }
            reader.ReadStartElement("title");
            content.Title = reader.ReadContentAsString();
            reader.ReadEndElement();
            reader.ReadStartElement("type");
            section.Type = (SectionType)Enum.Parse(typeof(SectionType), reader.ReadContentAsString());
            reader.ReadEndElement();

            reader.ReadStartElement("status");
            content.Status = SectionStatus.Completed;
            // ignore the status, as current version are all complete
            reader.ReadContentAsString();
            reader.ReadEndElement();

            reader.ReadStartElement("icon");
            section.Icon = (SectionIconType)reader.ReadContentAsInt();
            if ((int)section.Icon == BookFinishedIcon) {
                section.Icon = SectionIconType.Book;
            }
            reader.ReadEndElement();
            // The contents element is optional in V1 files; when present, its text is discarded.
            if (reader.Name == "contents") {
                reader.ReadElementContentAsString("contents", "");
            }
            
            content.LeftContent = reader.ReadElementContentAsString("leftContent","");
            content.RightContent = reader.ReadElementContentAsString("rightContent","");
            content.LastModified = reader.ReadElementContentAsDateTime("lastModified","");
            
            
            reader.ReadStartElement("subsections");
            // now read all the subsections
            while (reader.IsStartElement("Section")) {
                            section.Subsections.Add(ProcessSection(reader, false));
                        }
            // After ReadStartElement, an empty <subsections/> leaves no end tag to read, so the
            // end tag is read only when one is there.
            if (reader.NodeType == XmlNodeType.EndElement) {
                reader.ReadEndElement();
            }
            // ignore visible, we dont support it.
            reader.ReadElementContentAsBoolean("Visible", "");
            reader.ReadEndElement();
            section.LanguageContent.Add(0, content);
            
            return section;
        }

    }
}
