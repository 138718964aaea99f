using System;
using System.Windows.Forms;

namespace CourseMakerLib.Controls
{
    /// <summary>
    /// This control holds two editor panes, and can be set to show a course
    /// section in either single or dual mode.  The panes can either be viewers
    /// or edit side panes defined elsewhere.  This is a specialized viewer that
    /// has functionality for dealing with sections.
    /// </summary>
    public partial class SectionViewer : UserControl
    {
        private CourseSection section;                // the current section to show
        private int languageID;                       // the current language to show
        private int shownLanguageID;                  // the language the panes show
        private string contentRoot;                   // the current root directory of the content
        private object scriptingObject;               // the object the panes call back to

        private Type sidePaneType;     // the type of side panes to show - should extend SidePaneBase
        private bool editEnabled;     // some times we do not want to save the content
                                      // and we do not want to save the changes

        private SidePaneBase leftPane;
        private SidePaneBase rightPane;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SectionViewer()
        {
            InitializeComponent();

            // The default is the read-only browser pane; the panes must exist before ContentRoot
            // or ScriptingObject are set.
            this.sidePaneType = typeof(ViewPane);
            updateSidePanes();
        }

        /// <summary>
        /// Set whether we accept edit save requests.  This allows content changes
        /// to sections in the control to be persisted.
        /// </summary>
        public bool EditEnabled
        {
            set { this.editEnabled = value; }
        }

        /// <summary>
        /// Get/Set the current content root.
        /// </summary>
        public string ContentRoot
        {
            get { return this.contentRoot; }
            set
            {
                this.contentRoot = value;
                // Panes made later by a type change get the root too.
                this.leftPane.ContentBase = this.contentRoot;
                this.rightPane.ContentBase = this.contentRoot;
            }
        }

        /// <summary>
        /// Set the section to be displayed.  This
        /// requires that the viewer knows which language the section is in.
        /// </summary>
        public CourseSection Section
        {
            set
            {
                // The outgoing section's pane content is written back, under the language the panes
                // show, before the new section replaces it, but only when editing is on.
                if (this.editEnabled && this.section != null) {
                    // save

                    if (this.leftPane.HTMLContent != null)
                        this.section.LanguageContent[shownLanguageID].LeftContent = this.leftPane.HTMLContent;

                    if (this.rightPane.HTMLContent != null)
                        this.section.LanguageContent[shownLanguageID].RightContent = this.rightPane.HTMLContent;
                }

                this.section = value;

                // A null section leaves the panes showing the previous content.
                updateContent();
            }

            get { return this.section; }
        }

        /// <summary>
        /// Get/Set the current language id.
        /// </summary>
        public int LanguageID
        {
            get { return this.languageID; }
            // Setting this does not redraw; the new language shows on the next section set.
            set { this.languageID = value; }
        }

        /// <summary>
        /// Set the Side Pane Type.
        /// </summary>
        public Type SidePaneType
        {
            set
            {
                // the type is checked to be a child of SidePaneBase in updateSidePanes
                if (this.sidePaneType != value) {
                    this.sidePaneType = value;
                    updateSidePanes();
                }
            }
        }

        /// <summary>
        /// Set the scripting object here, as we
        /// won't normally have any access to
        /// the children of the section viewer.
        /// </summary>
        public object ScriptingObject
        {
            set
            {
                // Both panes get the same object, and so do panes made later by a type change.
                this.scriptingObject = value;
                this.leftPane.ScriptingObject = value;
                this.rightPane.ScriptingObject = value;
            }
        }

        /// <summary>
        /// Update the display of all of the content in the two panes.
        /// </summary>
        private void updateContent()
        {
            if (this.section == null)
                return;

            switch (this.section.Type) {
                case SectionType.SinglePage:
                    // Types other than these two leave the split as it was.
                    this.splitContainer.Panel2Collapsed = true;
                    break;
                case SectionType.EqualSplit:
                    this.splitContainer.Panel2Collapsed = false;
                    this.splitContainer.SplitterDistance = this.splitContainer.Width / 2;
                    break;
            }

            // The section must hold content for the current language, or the lookup throws.
            this.leftPane.HTMLContent = this.section.LanguageContent[languageID].LeftContent;
            this.rightPane.HTMLContent = this.section.LanguageContent[languageID].RightContent;
            this.shownLanguageID = this.languageID;
        }

        /// <summary>
        /// Update the side panes to the new ones given using
        /// the current parameters.
        /// </summary>
        private void updateSidePanes()
        {
            // Throws for SidePaneBase itself or any type not derived from it.
            if (!this.sidePaneType.IsSubclassOf(typeof(SidePaneBase)))
                throw new ApplicationException("Trying to make a section viewer with a bad pane type!");

            // The old panes' edits are saved, then the panes are disposed, which also takes them
            // out of the split.
            ForceSave();
            if (this.leftPane != null) {
                this.leftPane.Dispose();
                this.rightPane.Dispose();
            }

            this.leftPane = (SidePaneBase)Activator.CreateInstance(this.sidePaneType);
            this.rightPane = (SidePaneBase)Activator.CreateInstance(this.sidePaneType);
            this.leftPane.ContentBase = this.contentRoot;
            this.rightPane.ContentBase = this.contentRoot;
            this.leftPane.ScriptingObject = this.scriptingObject;
            this.rightPane.ScriptingObject = this.scriptingObject;

            this.splitContainer.Panel1.Controls.Clear();
            this.splitContainer.Panel2.Controls.Clear();

            this.leftPane.Dock = DockStyle.Fill;
            this.rightPane.Dock = DockStyle.Fill;

            this.splitContainer.Panel1.Controls.Add(this.leftPane);
            this.splitContainer.Panel2.Controls.Add(this.rightPane);

            // Does nothing while no section is set, as in the constructor.
            updateContent();
        }

        /// <summary>
        /// This will force a save action to the 
        /// underlying section.
        /// </summary>
        public void ForceSave()
        {
            if (this.editEnabled && this.section != null) {
                // we may have to save it
                this.section.LanguageContent[shownLanguageID].LeftContent = this.leftPane.HTMLContent;
                this.section.LanguageContent[shownLanguageID].RightContent = this.rightPane.HTMLContent;                
            }
        }
    }
}
