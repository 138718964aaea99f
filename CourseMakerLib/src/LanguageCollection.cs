using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Reflection;

namespace CourseMakerLib
{
    /// <summary>
    /// A convenient class to hold locale_id/language pairs.
    /// Is a dictionary.
    /// </summary>
    public class LanguageCollection : Dictionary<int, CourseLanguage>
    {
        /// <summary>
        /// Construct a new image list from the collection
        /// of languages.
        /// </summary>
        /// <param name="contentRoot">the root of the content</param>
        /// <returns>a new image list</returns>
        public ImageList BuildImageList(string contentRoot)
        {
            ImageList il = new ImageList();

            // add the icons in the same order as the language collection
            // this facilitates searching for the same icon which is
            // assumed to have the same index
            foreach (CourseLanguage cl in this.Values) {
                Image i;

                try {
                    // The icon path is the content root joined straight to the relative file, so
                    // the root must end with a separator.
                    i = Image.FromFile(contentRoot + cl.IconFile);
                }
                catch (Exception e) {
                    // A failed load shows a message box and uses the embedded unknown icon
                    // instead, so the indices stay aligned with the languages.
                    MessageBox.Show("Error loading icon : " + cl.IconFile +
                                     " : " + e.Message);

                    // load the empty icon from the resources
                    Assembly currentAssembly =
                        Assembly.GetExecutingAssembly();
                    System.IO.Stream iconStream =
                        currentAssembly.
                        GetManifestResourceStream(
                        "CourseMakerLib.Images.unknown.png");
                    i = Image.FromStream(iconStream);
                }

                il.Images.Add(i);
            }

            return il;
        }

        /// <summary>
        /// Utility method to make a blank language collection
        /// that holds only the English language.
        /// </summary>
        /// <returns>a blank language collection with English in it.</returns>
        public static LanguageCollection MakeBlank()
        {
            LanguageCollection lc = new LanguageCollection();

            CourseLanguage cl = new CourseLanguage();
            cl.Name = "English";
            cl.IconFile = "language_icons/english.png";
            // The title is left empty.
            lc.Add(0, cl);

            return lc;
        }

        /// <summary>
        /// Construct a language collection from an xml file.
        /// This is a static function.
        /// </summary>
        /// <param name="reader">the xml reader to use</param>
        /// <returns>the language collection</returns>
        public static LanguageCollection Load(System.Xml.XmlReader reader)
        {
            LanguageCollection lc = new LanguageCollection();

            reader.ReadStartElement("LanguageCollection");

            while (reader.IsStartElement("LanguageCollectionEntry")) {
                reader.ReadStartElement("LanguageCollectionEntry");

                reader.ReadStartElement("ID");
                // An id that is not an integer throws.
                int id = reader.ReadContentAsInt();
                reader.ReadEndElement();

                reader.ReadStartElement("LanguageCollectionLanguage");
                CourseLanguage l = CourseLanguage.Load(reader);
                reader.ReadEndElement();

                // A duplicate ID in the file throws on Add.
                lc.Add(id, l);

                reader.ReadEndElement();
            }
            reader.ReadEndElement();

            return lc;
        }

        /// <summary>
        /// Save to an xml file using the given xml writer.
        /// </summary>
        /// <param name="writer">the xml writer to use</param>
        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement("LanguageCollection");

            // Entries are written in the dictionary's key order.
            foreach (int id in this.Keys) {
                writer.WriteStartElement("LanguageCollectionEntry");

                writer.WriteStartElement("ID");
                writer.WriteValue(id);
                writer.WriteEndElement();

                writer.WriteStartElement("LanguageCollectionLanguage");
                this[id].Save(writer);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
    }
}
