using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CourseMakerLib.Controls
{
    /// <summary>
    /// Shows an image in a combo box.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        private IContainer components;
        private ImageList imageList;
        private string imageMember;

        /// <summary>
        /// Dispose pattern.
        /// </summary>
        /// <param name="disposing">true to dispose</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize universal components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageComboBox()
        {
            InitializeComponent();

            // Owner drawing is needed so that OnDrawItem runs and can paint the image next to the
            // text.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Gets/Sets the image list.
        /// </summary>
        public ImageList ImageList
        {
            get { return this.imageList; }
            set { this.imageList = value; }
        }

        /// <summary>
        /// Gets/Sets the image member.  This is the integer property that
        /// images will be found from in the datasource.  If there is no such
        /// image to be found, then set it to an empty string or null.
        /// </summary>
        public string ImageMember
        {
            get { return this.imageMember; }
            set { this.imageMember = value; }
        }

        /// <summary>
        /// Standard overriden drawing method to draw this item.
        /// </summary>
        /// <param name="e">the resulting event args</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            Rectangle r = e.Bounds;
            // one brush serves the whole item and is disposed once it is drawn
            SolidBrush brush = new SolidBrush(e.ForeColor);
            // Stays zero when there is no image list, so the text starts at the left edge.
            Size s = new Size();

            if (imageList != null) {
                s = imageList.ImageSize;
            }

            try {
                // yes this is laboured, but some reasonable way is required.
                object o = this.Items[e.Index];
                System.Type t = o.GetType();
                string sImageID =
                    t.InvokeMember(this.imageMember,
                                    System.Reflection.BindingFlags.Public |
                                    System.Reflection.BindingFlags.GetProperty |
                                    System.Reflection.BindingFlags.GetField |
                                    System.Reflection.BindingFlags.Instance,
                                    null, o,
                                    new object[0]).ToString();
                string sDisplayMember =
                    t.InvokeMember(this.DisplayMember,
                                    System.Reflection.BindingFlags.Public |
                                    System.Reflection.BindingFlags.GetProperty |
                                    System.Reflection.BindingFlags.GetField |
                                    System.Reflection.BindingFlags.Instance,
                                    null, o,
                                    new object[0]).ToString();
                int iImageID;

                // An empty value means no image, shown by -1.
                if (sImageID != null && sImageID != "") {
                    // A value that is not an integer throws and falls back to the item's ToString.
                    iImageID = int.Parse(sImageID);
                }
                else {
                    iImageID = -1;
                }

                if (iImageID != -1) {
                    // Uses the index as given, so it must be within the image list; a null list
                    // also throws here and falls back to the catch.
                    imageList.Draw(e.Graphics, r.Left, r.Top, iImageID);

                    // Text is offset by the image width whether or not an image is drawn, so items
                    // stay lined up.
                    e.Graphics.DrawString(sDisplayMember, e.Font,
                                          brush,
                                          r.Left + s.Width, r.Top);
                }
                else {
                    e.Graphics.DrawString(sDisplayMember,
                                          e.Font, brush,
                                          r.Left + s.Width, r.Top);
                }
            }
            catch {
                // Index -1 is the edit portion with no item selected.
                if (e.Index != -1) {
                    e.Graphics.DrawString(this.Items[e.Index].ToString(),
                                          e.Font,
                                          brush,
                                          r.Left + s.Width, r.Top);
                }
                else {
                    e.Graphics.DrawString(this.Text,
                                          e.Font,
                                          brush,
                                          r.Left + s.Width, r.Top);
                }
            }
            brush.Dispose();

            base.OnDrawItem(e);
        }
    }
}
