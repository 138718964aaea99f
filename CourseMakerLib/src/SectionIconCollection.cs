using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace CourseMakerLib
{
    /// <summary>
    /// This class holds the icons for each type of section.
    /// </summary>
    public class SectionIconCollection : Dictionary<SectionIconType, SectionIcon>
    {
        /// <summary>
        /// This method creates a blank SectionIconCollection that
        /// holds the standard icon set that we want.  It is guaranteed to
        /// have all the correct icons in it and is used to initialize to values
        /// that we know we have.
        /// </summary>
        /// <returns>a constructed blank image set.</returns>
        public static SectionIconCollection MakeBlank()
        {
            SectionIconCollection sic = new SectionIconCollection();

            // This expects the enum to list only closed types; if a name's value plus one is also
            // a named value, Add throws on the duplicate key.
            foreach (string name in Enum.GetNames(typeof(SectionIconType))) {
                sic.Add((SectionIconType)Enum.Parse(typeof(SectionIconType),
                         name), new SectionIcon("menu_icons/" + name + ".gif"));

                sic.Add((SectionIconType)((int) Enum.Parse(
                        typeof(SectionIconType), name) + 1),
                    new SectionIcon("menu_icons/" + name + "open.gif"));
            }

            return sic;
        }

        /// <summary>
        /// Save to an xml file using the given xml writer.
        /// </summary>
        /// <param name="writer">the xml writer to use</param>
        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement("SectionIconCollection");
            foreach (SectionIconType id in this.Keys) {
                writer.WriteStartElement("SectionIcon");

                writer.WriteStartElement("Type");
                writer.WriteValue((int)id);
                writer.WriteEndElement();

                writer.WriteStartElement("FileName");
                writer.WriteValue(this[id].FileName);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Load a file from xml.
        /// </summary>
        /// <param name="reader">the xml reader to use</param>
        /// <returns>the constructed section icon collection</returns>
        public static SectionIconCollection Load(System.Xml.XmlReader reader)
        {
            SectionIconCollection sic =
                    new SectionIconCollection();

            reader.ReadStartElement("SectionIconCollection");

            // Reads every child element as a SectionIcon until the collection end tag; any other
            // element there throws.
            while (reader.IsStartElement()) {
                reader.ReadStartElement("SectionIcon");

                reader.ReadStartElement("Type");
                // The int is cast to the enum without any check, so values the enum does not name
                // are kept.
                SectionIconType id = (SectionIconType)reader.ReadContentAsInt();
                reader.ReadEndElement();

                reader.ReadStartElement("FileName");
                string filename = reader.ReadContentAsString();
                reader.ReadEndElement();

                // A duplicate Type in the file throws.
                sic.Add(id, new SectionIcon(filename));

                reader.ReadEndElement();
            }
            reader.ReadEndElement();

            return sic;
        }

        /// <summary>
        /// This method creates a new ImageList and then
        /// fills it with the icons from the dictionary, in the
        /// correct list from index 0 to n.
        /// </summary>
        /// <param name="rootdirectory">the content root of the course</param>
        /// <returns>return the built image list</returns>
        public ImageList BuildImageList(string rootdirectory)
        {
            // Indices follow the key enumeration order, which should match the enum values from 0
            // upward for callers that index by type.
            ImageList il = new ImageList();

            foreach (SectionIconType key in this.Keys) {
                try {
                    il.Images.Add(System.Drawing.Image.FromFile(rootdirectory +
                                                    this[key].FileName));
                }
                catch (Exception e) {
                    // Only the folder and book icons, closed and open, show an error message; the
                    // custom ones fall back to the unknown icon without one.
                    if (key < SectionIconType.Custom1) {
                        MessageBox.Show("Error : " + e.Message + "\n Loading file : " +
                            this[key].FileName, "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }

                    // load the empty icon from the resources
                    Assembly currentAssembly = Assembly.GetExecutingAssembly();
                    System.IO.Stream iconStream =
                        currentAssembly.GetManifestResourceStream
                            ("CourseMakerLib.Images.unknown.png");
                    // The placeholder keeps one image per key, so later indices do not shift.
                    il.Images.Add(System.Drawing.Image.FromStream(iconStream));
                }
            }

            return il;
        }
    }
}
