using System;
using System.Xml;

namespace CourseMakerLib
{
    /// <summary>
    /// This class holds the information about a language.
    /// </summary>
    public class CourseLanguage
    {
        /// <summary>
        /// Get/Set the language name.
        /// </summary>
        public string Name
        {
            get { return this.languageName; }
            set { this.languageName = value; }
        }

        /// <summary>
        /// Get/Set the language icon file.
        /// </summary>
        public string IconFile
        {
            get { return this.languageIconFile; }
            set { this.languageIconFile = value; }
        }

        /// <summary>
        /// Get/Set the Localised Course Title. 
        /// </summary>
        public string LocalisedCourseTitle
        {
            get { return this.localisedCourseTitle; }
            set { this.localisedCourseTitle = value;}
        }

        // xml read/write
        /// <summary>
        /// Write this language to xml.
        /// CourseLanguage
        /// { LanguageName, LanguageIconFile, LocalisedCourseTitle }
        /// </summary>
        /// <param name="writer">the XmlWriter to write with</param>
        public void Save(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("CourseLanguage");
            
            writer.WriteStartElement("Name");
            writer.WriteValue(this.Name);
            writer.WriteEndElement();

            writer.WriteStartElement("IconFile");
            writer.WriteValue(this.IconFile);
            writer.WriteEndElement();

            writer.WriteStartElement("LocalisedCourseTitle");
            // Written from the field, so a null title writes nothing.
            writer.WriteValue(this.localisedCourseTitle);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        // xml read/write
        /// <summary>
        /// Reading counterpart to Save.  The assumption is made
        /// that the reader is currently pointed at a start element of name
        /// CourseLanguage.
        /// </summary>
        /// <param name="reader">the XmlReader to use</param>
        /// <returns>the loaded language</returns>
        public static CourseLanguage Load(System.Xml.XmlReader reader)
        {
            CourseLanguage c = new CourseLanguage();

            reader.ReadStartElement("CourseLanguage");
            
            reader.ReadStartElement("Name");
            c.Name = reader.ReadContentAsString();
            reader.ReadEndElement();
            
            reader.ReadStartElement("IconFile");
            c.IconFile = reader.ReadContentAsString();
            reader.ReadEndElement();

            reader.ReadStartElement("LocalisedCourseTitle");
            c.localisedCourseTitle = reader.ReadContentAsString();
            reader.ReadEndElement();
            
            // Leaves the reader after the CourseLanguage end element, ready for the caller's own
            // end element.
            reader.ReadEndElement();

            return c;
        }

        // the private variables

        private string languageName = String.Empty;
        private string languageIconFile = String.Empty;

        private string localisedCourseTitle = String.Empty;
    }
}
