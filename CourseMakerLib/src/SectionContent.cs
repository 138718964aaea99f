using System;
using System.Xml;

namespace CourseMakerLib
{
    /// <summary>
    /// A content item is something that has contents for the left and
    /// right, a title and something to say how we're doing with it.
    /// </summary>
    public class SectionContent
    {
        private String title;
        private String leftContent;
        private String rightContent;
        private DateTime lastModified;
        private SectionStatus status;

        /// <summary>
        /// Gets/Sets the title.
        /// </summary>
        public String Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        /// <summary>
        /// Gets/Sets the left content of the section.
        /// </summary>
        public String LeftContent
        {
            get { return this.leftContent; }
            set 
            { 
                this.leftContent = value;

                // update modified date
                this.lastModified = DateTime.Now;
            }
        }

        /// <summary>
        /// Gets/Sets the right content of the section.
        /// </summary>
        public String RightContent
        {
            get { return this.rightContent; }
            set 
            { 
                this.rightContent = value;

                // update modified date
                this.lastModified = DateTime.Now;

            }
        }

        /// <summary>
        /// Gets/Sets the date on which it was last modified.
        /// </summary>
        public DateTime LastModified
        {
            get { return this.lastModified; }
            set { this.lastModified = value; }
        }

        /// <summary>
        /// Gets/Sets the status.
        /// </summary>
        public SectionStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// This method creates a blank section content.
        /// </summary>
        /// <returns>the blank section content</returns>
        public static SectionContent MakeBlank()
        {
            SectionContent content = new SectionContent();
            content.LeftContent = "<body>Empty</body>";
            // Set through the field so the timestamp is written only once, by LeftContent.
            content.rightContent = "<body>Empty</body>";
            // LastModified is the creation time here.
            content.Status = SectionStatus.TextRequired;

            return content;
        }

        /// <summary>
        /// Loads the section content using the given xml reader.
        /// </summary>
        /// <param name="reader">the xml reader to read data with</param>
        /// <returns>the constructed SectionContent</returns>
        public static SectionContent Load(XmlReader reader)
        {
            SectionContent c = new SectionContent();

            reader.ReadStartElement("SectionContent");
            
            reader.ReadStartElement("Title");
            c.title = reader.ReadContentAsString();
            reader.ReadEndElement();

            // The content setters stamp the current time, which the read of LastModified below
            // then replaces.
            reader.ReadStartElement("LeftContent");
            c.LeftContent = reader.ReadContentAsString();
            reader.ReadEndElement();

            reader.ReadStartElement("RightContent");
            c.RightContent = reader.ReadContentAsString();
            reader.ReadEndElement();

            reader.ReadStartElement("LastModified");
            // Must be read after the content elements, or the file's date would be lost.
            c.lastModified = reader.ReadContentAsDateTime();
            reader.ReadEndElement();

            reader.ReadStartElement("Status");
            // The status is stored by name, so renaming an enum member breaks old files.
            c.status = (SectionStatus) Enum.Parse(typeof(SectionStatus),
                                                  reader.ReadContentAsString());
            reader.ReadEndElement();

            reader.ReadEndElement();

            return c;
        }

        /// <summary>
        /// Write this SectionContent to the xml writer given.
        /// </summary>
        /// <param name="writer">the writer to use</param>
        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement("SectionContent");

            writer.WriteStartElement("Title");
            writer.WriteValue(this.title);
            writer.WriteEndElement();

            writer.WriteStartElement("LeftContent");
            writer.WriteValue(this.leftContent);
            writer.WriteEndElement();

            writer.WriteStartElement("RightContent");
            writer.WriteValue(this.rightContent);
            writer.WriteEndElement();

            writer.WriteStartElement("LastModified");
            writer.WriteValue(this.lastModified);
            writer.WriteEndElement();

            writer.WriteStartElement("Status");
            // Saved as the enum name to match Load.
            writer.WriteValue(this.status.ToString());
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
