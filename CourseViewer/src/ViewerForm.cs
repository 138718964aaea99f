using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CourseMakerLib;

namespace CourseViewer
{
    /// <summary>
    /// The viewer's window: the language choice, the section tree, the section pages and search.
    /// The pages' links call NavigateToSection through window.external.
    /// </summary>
    [ComVisible(true)]
    public partial class ViewerForm : Form
    {
        private MatrixCourse course;
        private List<int> languages;    // the language ids offered, in the order of the combo box
        private int language;           // the language shown
        private List<Search.SearchResult> searchHits = new List<Search.SearchResult>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="course">the course to show</param>
        /// <param name="contentRoot">the course's folder, ending with a separator</param>
        /// <param name="languages">the language ids to offer</param>
        public ViewerForm(MatrixCourse course, string contentRoot, List<int> languages)
        {
            InitializeComponent();
            this.course = course;
            this.languages = languages;

            this.sectionViewer.ContentRoot = contentRoot;
            this.sectionViewer.ScriptingObject = this;
            this.sectionTreeView.ImageList = course.SectionIcons.BuildImageList(contentRoot);

            // the image list holds the icons in the order of the language collection
            List<int> allLanguages = new List<int>(course.LanguageCollection.Keys);
            this.languageComboBox.ImageList = course.LanguageCollection.BuildImageList(contentRoot);
            foreach (int id in languages) {
                this.languageComboBox.Items.Add(new { Name = course.LanguageCollection[id].Name,
                                                      ImageIndex = allLanguages.IndexOf(id) });
            }
            this.languageComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Show the section with this id.  Links in the pages call this.
        /// </summary>
        /// <param name="id">the section id</param>
        public void NavigateToSection(int id)
        {
            this.sectionViewer.Section = this.course.FindSectionByID(id);
        }

        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.language = this.languages[this.languageComboBox.SelectedIndex];
            this.Text = this.course.LanguageCollection[this.language].LocalisedCourseTitle;
            this.sectionViewer.LanguageID = this.language;

            this.sectionTreeView.Nodes.Clear();
            this.sectionTreeView.Nodes.Add(this.course.RootSection.BuildTreeNode(this.language));
            this.sectionTreeView.ExpandAll();

            this.sectionViewer.Section = this.sectionViewer.Section ?? this.course.RootSection;
        }

        private void sectionTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.sectionViewer.Section = this.course.FindSectionByID((int)e.Node.Tag);
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            this.searchResultsListBox.Items.Clear();
            this.searchHits.Clear();
            if (this.searchTextBox.Text == "")
                return;

            this.searchHits = Search.SearchSections(this.course.RootSection, this.language, this.searchTextBox.Text);
            foreach (Search.SearchResult hit in this.searchHits)
                this.searchResultsListBox.Items.Add(hit.section.LanguageContent[this.language].Title);
        }

        private void searchResultsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.searchResultsListBox.SelectedIndex != -1)
                this.sectionViewer.Section = this.searchHits[this.searchResultsListBox.SelectedIndex].section;
        }
    }
}
