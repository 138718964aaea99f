using System.Collections.Generic;
using System.Xml;


namespace CourseMakerLib
{
    /// <summary>
    /// A simple utility class that is a List of sections.
    /// It is useful for storing the directory structure of
    /// the course and providing read/write functions.
    /// </summary>
    public class SectionCollection : List<CourseSection>
    {
        /// <summary>
        /// Write this section collection to the xml file using
        /// the provided writer.
        /// </summary>
        /// <param name="writer">the XmlWriter to use.</param>
        public void Save(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("SectionCollection");

            foreach (CourseSection section in this) {
                writer.WriteStartElement("SectionCollectionEntry");
                section.Save(writer);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Load a section collection from the passed xml reader.
        /// </summary>
        /// <param name="reader">the reader to use</param>
        /// <returns>the retreived section collection</returns>
        public static SectionCollection Load(XmlReader reader)
        {
            SectionCollection c = new SectionCollection();

            // A self-closing SectionCollection element has no end tag, so it is consumed with one
            // read and gives an empty list.
            if (reader.IsEmptyElement) {
                reader.ReadStartElement();
                return c;
            }
            else {
                reader.ReadStartElement("SectionCollection");

                // Reading stops at the first element that is not an entry, and that element must
                // then be the collection's end tag.
                while (reader.IsStartElement("SectionCollectionEntry")) {

                    reader.ReadStartElement("SectionCollectionEntry");

                    // CourseSection.Load must leave the reader on the entry's end tag.
                    CourseSection s = CourseSection.Load(reader);
                    reader.ReadEndElement();

                    c.Add(s);
                }

                reader.ReadEndElement();
            }

            return c;
        }
    }
}
