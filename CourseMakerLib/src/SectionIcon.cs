using System.Drawing;

namespace CourseMakerLib
{
    /// <summary>
    /// This class holds the icon for a section.
    /// </summary>
    public class SectionIcon
    {
        /// <summary>
        /// Kept only so a later save writes the same relative file name the icon was loaded from.
        /// </summary>
        private string filename;
        private Image iconImage;

        /// <summary>
        /// Get or set the name of the file that the icon
        /// was loaded from when the course was read.  This is to
        /// mainain consistency for when the file is saved again - this
        /// will keep the filename the same.
        /// </summary>
        public string FileName
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

        /// <summary>
        /// The image of the icon.  It is placed into the imagelist.
        /// </summary>
        public Image IconImage
        {
            get { return this.iconImage; }
            set { this.iconImage = value; }
        }

        /// <summary>
        /// Construct a new section icon from a file name
        /// relative to the content root.
        /// </summary>
        /// <param name="filename">the relative location</param>
        public SectionIcon(string filename)
        {
            this.FileName = filename;
        }

        /// <summary>
        /// Helper function to calculate the open state
        /// of a section given its closed state.  This is based on
        /// the fact that the icons come in alternating pairs, with the
        /// open icon one value higher than its closed counterpart.
        /// </summary>
        /// <param name="closed">the section type of the closed icon</param>
        /// <returns>the section type of the open icon</returns>
        public static SectionIconType OpenIconFromClosed(SectionIconType closed)
        {
            // The open icon is always the closed value plus one, so every closed type must be
            // followed directly in the enum by its open type.
            return closed + 1;
        }
    }
}
