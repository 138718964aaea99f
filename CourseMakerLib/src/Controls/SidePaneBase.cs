using System.Windows.Forms;

namespace CourseMakerLib.Controls
{
    /// <summary>
    /// Base class for side panes that will be put
    /// into the section viewer.  This is extended to make whatever
    /// type of editor/display mechanism is wanted.
    /// </summary>
    public abstract partial class SidePaneBase : UserControl
    {
        /// <summary>
        /// Get/Set the html content of the pane,
        /// which will give the actual editable contents of the page.
        /// </summary>
        public abstract string HTMLContent { get ; set;}

        /// <summary>
        /// Set the ContentRoot.
        /// </summary>
        public abstract string ContentBase { set; }

        /// <summary>
        /// Use this for call backs to the .NET programme. 
        /// </summary>
        public abstract object ScriptingObject { set ; }

        /// <summary>
        /// Constructor
        /// </summary>
        public SidePaneBase()
        {
            InitializeComponent();
        }
    }
}
