using System;
using System.Windows.Forms;

namespace CourseMakerLib
{
    /// <summary>
    /// This class implements debugging output when
    /// the debugForm is non-null and has been made visible.
    /// We can put messages in and reveal them at runtime when
    /// we get details of odd behaviour.  It is really a form
    /// with a style of textbox in it that we call to populate with
    /// the nifty debugging information.
    /// </summary>
    public partial class DebugForm : Form
    {
        // the filler indent at the beginning of the string
        private string indentString = "";

        // the current indent in characters
        private int indentLevel;

        // how many characters are used to indent at the beginning of the lines
        private const int indentGap = 3;

        // how long indenting can last before turning over
        private const int indentLimit = 15;

        // short messages will be truncated to this length
        private const int shortLength = 80;

        /// <summary>
        /// Constructor.  Calls the initialze function.
        /// </summary>
        public DebugForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indent the messages more now, for print messages purposes
        /// </summary>
        public void indentIn()
        {
            this.indentLevel = this.indentLevel + indentGap;
            this.indentString = new String(' ', this.indentLevel);
        }

        /// <summary>
        /// Indent things out twoards the far left again, for print messages purposes.
        /// </summary>
        public void indentOut()
        {
            // The level never goes below zero. indentLimit is not applied.
            if (this.indentLevel >= indentGap)
                this.indentLevel = this.indentLevel - indentGap;
            this.indentString = new String(' ', this.indentLevel);
        }

        /// <summary>
        /// Add another message to the text.  The new message is appended to the end of the Debug Text Box
        /// </summary>
        /// <param name="message">the message to place at the end of the form.</param>
        public void AddMessage(string message)
        {
            // A leading space lines plain messages up with the asterisk that marks warnings.
            debugMessageTextBox.AppendText(" " + indentString + message + "\r\n");
        }

        /// <summary>
        /// Add another message to the text, which is highlighted as a warning.
        /// Appended onto the end.
        /// </summary>
        /// <param name="message">the message to place at the end of the form.</param>
        public void WarningMessage(string message)
        {
            debugMessageTextBox.AppendText("*" + indentString + message + "\r\n");
        }

        /// <summary>
        /// Useful for when we are showing strings that can be reported
        /// to users that are very long.  We need to keep within log limits
        /// when putting content into the application log
        /// </summary>
        /// <param name="message">the message to add</param>
        public void ShortMessage(string message)
        {
            // Keeps only the first 80 characters and adds no marker that text was cut.
            if (message.Length > shortLength) {
                debugMessageTextBox.AppendText(" " + indentString + message.Substring(0, shortLength) + "\r\n");
            }
            else {
                debugMessageTextBox.AppendText(" " + indentString + message + "\r\n");
            }
        }
    }
}
