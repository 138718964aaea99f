using System.Windows.Forms;
using System.IO;

namespace CourseMakerLib.Controls
{
    /// <summary>
    /// This control implements the webbrowser to view sections of the course.
    /// </summary>
    public partial class ViewPane : SidePaneBase
    {
        /// <summary>
        /// This is set in the constructor and is
        /// a file to contain the display.
        /// </summary>
        private string tempFilename;

        /// <summary>
        /// The last content that was shown.
        /// </summary>
        private string content;
        private string dataroot;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ViewPane()
        {
            InitializeComponent();

            // One temp file per pane is reused on every content change, so the browser always
            // navigates to the same path.
            this.tempFilename = Path.GetTempFileName();
        }

        // documentation given in parent class
        public override string HTMLContent
        {
            get { return this.content; }
            set
            {
                // The raw content is kept so the getter returns what was set, not the built page.
                this.content = value;

                // The content root must be set through ContentBase first, or the template gets a
                // null root.
                string constructed = HTMLBuilder.BuildHTML(this.content, dataroot);

                // write out the content
                StreamWriter sw = new StreamWriter(this.tempFilename, false);
                sw.Write(constructed);
                sw.Close();

                // Navigation is by file path, so relative links in the page resolve through the
                // base tag the template gets.
                this.webBrowser.Navigate(this.tempFilename);
            }
        }


        // documentation given in parent class
        public override string ContentBase
        {
            set
            {
                this.dataroot = value;
            }
        }


        // documentation given in parent class
        public override object ScriptingObject
        {
            set
            {
                this.webBrowser.ObjectForScripting = value;
            }
        }


        /// <summary>
        /// Kill the temp file.
        /// </summary>
        ~ViewPane()
        {
            // A pane that is disposed deletes its temp file in Dispose instead.
            File.Delete(this.tempFilename);
        }
    }
}
