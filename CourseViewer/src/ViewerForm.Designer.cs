namespace CourseViewer
{
    partial class ViewerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.languageComboBox = new CourseMakerLib.Controls.ImageComboBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.sectionTreeView = new System.Windows.Forms.TreeView();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.searchResultsListBox = new System.Windows.Forms.ListBox();
            this.sectionViewer = new CourseMakerLib.Controls.SectionViewer();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // languageComboBox
            // 
            this.languageComboBox.DisplayMember = "Name";
            this.languageComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.ImageMember = "ImageIndex";
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.TabIndex = 0;
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 21);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.sectionTreeView);
            this.splitContainer.Panel1.Controls.Add(this.searchPanel);
            this.splitContainer.Panel1.Controls.Add(this.searchResultsListBox);
            this.splitContainer.Panel2.Controls.Add(this.sectionViewer);
            this.splitContainer.Size = new System.Drawing.Size(900, 579);
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.TabIndex = 1;
            // 
            // sectionTreeView
            // 
            this.sectionTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionTreeView.HideSelection = false;
            this.sectionTreeView.Name = "sectionTreeView";
            this.sectionTreeView.TabIndex = 0;
            this.sectionTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.sectionTreeView_AfterSelect);
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.searchTextBox);
            this.searchPanel.Controls.Add(this.searchButton);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(220, 24);
            this.searchPanel.TabIndex = 1;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(60, 24);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Search";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // searchResultsListBox
            // 
            this.searchResultsListBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.searchResultsListBox.Name = "searchResultsListBox";
            this.searchResultsListBox.Size = new System.Drawing.Size(220, 120);
            this.searchResultsListBox.TabIndex = 2;
            this.searchResultsListBox.SelectedIndexChanged += new System.EventHandler(this.searchResultsListBox_SelectedIndexChanged);
            // 
            // sectionViewer
            // 
            this.sectionViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionViewer.Name = "sectionViewer";
            this.sectionViewer.TabIndex = 0;
            // 
            // ViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.languageComboBox);
            this.Name = "ViewerForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private CourseMakerLib.Controls.ImageComboBox languageComboBox;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView sectionTreeView;
        private System.Windows.Forms.Panel searchPanel;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.ListBox searchResultsListBox;
        private CourseMakerLib.Controls.SectionViewer sectionViewer;
    }
}
