using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CourseMakerLib;

namespace CourseMakerLib
{
	/// <summary>
	/// The class containing the information about the full Matrix Course
	/// </summary>
	public class MatrixCourse  {
        /// <summary>
        /// These defaults remain only where nothing overwrites them. Load replaces every field
        /// except Author, which the saved format does not hold, so a loaded course keeps "Unknown"
        /// as its author.
        /// </summary>
        private string courseInternalName = "DEFAULT";
        private string courseAuthor = "Unknown";
        private string exerciseExtension = ".default";
        private string editPassword= "";
        private int securityCode;
        private Color color= Color.CadetBlue;
        private bool launchIconEnabled= false;
        private string launchIconImage = "";
        private string launchIconText = "";
        private SectionIconCollection sectionIcons= new SectionIconCollection();
        private LanguageCollection languageCollection = new LanguageCollection();
        private CourseSection rootSection = new CourseSection();
        /// <summary>
		/// The internal name for the course. This is used by Version 2 onwards to uniquely identify courses
		/// </summary>
		public string InternalName 	{  	get  { return courseInternalName;   }
											set  { courseInternalName = value;  }
		}
		/// <summary>
		/// The author of this course
		/// </summary>
		public string Author	    {  	get  { return courseAuthor;   }
											set  { courseAuthor = value;  }
		}
		/// <summary>
		/// The exercise extension used for exercises in this course. Used in V1 style courses.
		/// </summary>
		public string ExerciseExtension	    {  	get  { return exerciseExtension;   }
													set  { exerciseExtension = value;  }
		}	
		/// <summary>
		/// The security code for the course as an integer. 
		/// </summary>
		public int SecurityCode {  	get  { return securityCode;   }
											set  { securityCode = value;  }
		}
		/// <summary>
		/// The 'edit password' for the course.
		/// </summary>
		public string EditPassword {  	get  { return editPassword;   }
										set  { editPassword = value;  }
		}
		/// <summary>
		/// Determines if the launch icon is enabled for this course. Used in V1 style courses.
		/// </summary>
		public bool LaunchIconEnabled {  	get  { return launchIconEnabled;   }
											set  { launchIconEnabled = value;  }
			}
		/// <summary>
		/// The image to use for the launch icon. Used in V1 style courses.
		/// </summary>
		public string LaunchIconImage {  	get  { return launchIconImage;   }
											set  { launchIconImage = value;  }
		}
		/// <summary>
		/// The text to use for the launch icon. Used in V1 style courses.
		/// </summary>
		public string LaunchIconText {  	get  { return launchIconText;   }
											set  { launchIconText = value;  }
		}
		/// <summary>
		/// The background colour to use for Version 2 style courses.
		/// </summary>
		public Color Color {		get  { return color;   }
											set  { color = value;  }
		}
		/// <summary>
		/// The collection of section icons used in this course
		/// </summary>
		public SectionIconCollection SectionIcons  {  get  { return sectionIcons;   }
											set  { sectionIcons = value;  }
		}
		/// <summary>
		/// The collection of languages available in this course
		/// </summary>
		public LanguageCollection LanguageCollection {  get  { return languageCollection;   }
														set  { languageCollection = value;  }
													  }
		
		/// <summary>
		/// Root of the course sections
		/// </summary>
		public CourseSection RootSection	{  get  { return rootSection;   }
											set  { rootSection = value;  }
		}

		/// <summary>
		/// Routine to recursively search for a subsection with the given section id.
		/// </summary>
		/// <param name="id">id to search for</param>
		/// <returns>the found section, or null if not found </returns>
		public CourseSection FindSectionByID(int id) {
				// The root itself is included in the search. Returns null when no section in the
				// tree has this id.
				return rootSection.FindSubsectionByID(id);
		}

    /// <summary>
    /// Save the Course description out to a file in the V2 XML format
    /// </summary>
    /// <param name="fileName">file path to write</param>
		public void Save(string fileName) {
			// Elements are written in the exact order Load reads them, because Load steps through
			// them with ReadStartElement one by one. Any element added, removed or moved here
			// needs the same change in Load.
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent=true;
			XmlWriter writer = XmlWriter.Create(fileName,settings);

			writer.WriteStartElement("MatrixCourse");
				writer.WriteStartElement("FormatVersion");				
				// Load rejects any version text other than "0.1", so changing this string makes
				// Load refuse the files written here.
				writer.WriteString("0.1");
				writer.WriteEndElement();

				writer.WriteStartElement("InternalName");
				writer.WriteString(InternalName);
				writer.WriteEndElement();

				writer.WriteStartElement("ExerciseExtension");
				writer.WriteString(ExerciseExtension);
				writer.WriteEndElement();

				writer.WriteStartElement("SecurityCode");
				writer.WriteValue(SecurityCode);
				writer.WriteEndElement();

				writer.WriteStartElement("EditPassword");
				writer.WriteValue(editPassword);
				writer.WriteEndElement();
				
				writer.WriteStartElement("LauncherIconEnabled");
				writer.WriteValue(LaunchIconEnabled);
				writer.WriteEndElement();

				writer.WriteStartElement("LauncherIconImage");
				writer.WriteValue(LaunchIconImage);
				writer.WriteEndElement();	
			
				writer.WriteStartElement("LauncherIconText");
				writer.WriteValue(LaunchIconText);
				writer.WriteEndElement();		

				writer.WriteStartElement("Color");
				// Colour is stored as text; Load turns it back with ColorSerializer.StringToColor.
				writer.WriteValue(ColorSerializer.ColorToString(color));
				writer.WriteEndElement();		


				writer.WriteStartElement("IconCollection");
				// Each collection writes its own children inside the wrapper element opened here.
				// On reading, its Load is handed the reader just inside the same wrapper.
				this.sectionIcons.Save(writer);
				writer.WriteEndElement();				
				
				writer.WriteStartElement("LanguageCollection");
				this.languageCollection.Save(writer);
				writer.WriteEndElement();		

				writer.WriteStartElement("RootSection");
				this.rootSection.Save(writer);
				writer.WriteEndElement();		

			
			writer.WriteEndElement();
		
			writer.WriteEndDocument();
			writer.Close();

		}
    /// <summary>
    /// Static routine to load a file and create a course from it
    /// </summary>
    /// <param name="fileName">file path to open</param>
    /// <returns>The course object</returns>
    public static MatrixCourse Load(string fileName) {
            MatrixCourse course= new MatrixCourse();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            XmlReader reader = XmlReader.Create(fileName, settings);
            try {
                // MoveToContent skips the XML declaration and any leading comments, so Name is the
                // root element's name.
                reader.MoveToContent();
                // MatrixLayout is the root element of V1 files, which are read by Version1Importer
                // instead.
                if (reader.Name== "MatrixLayout") {
                    throw new Exception("To open original format courses, " +
                        "please use the 'Import V1 Style Course menu entry'");
                }
                if (reader.Name != "MatrixCourse") {
                    throw new Exception("This doesn't appear to be a Course Builder course");
                }

				// Each element must appear once and in the order Save writes it. A missing or
				// reordered element makes ReadStartElement throw an XmlException.
				reader.ReadStartElement("MatrixCourse");
				reader.ReadStartElement("FormatVersion");
				string formatVersion= reader.ReadContentAsString();
				if( formatVersion != "0.1" ) {
						throw new ApplicationException( "File unknown version!" );
				}
                reader.ReadEndElement();
				reader.ReadStartElement("InternalName");
				course.InternalName	= reader.ReadContentAsString();
				reader.ReadEndElement();
				reader.ReadStartElement("ExerciseExtension");
				course.ExerciseExtension = reader.ReadContentAsString();
				reader.ReadEndElement();
				reader.ReadStartElement("SecurityCode");
				course.SecurityCode = reader.ReadContentAsInt();
				reader.ReadEndElement();
				reader.ReadStartElement("EditPassword");
				course.EditPassword= reader.ReadContentAsString();
				reader.ReadEndElement();
				reader.ReadStartElement("LauncherIconEnabled");			
				course.LaunchIconEnabled	= reader.ReadContentAsBoolean();
				reader.ReadEndElement();
				reader.ReadStartElement("LauncherIconImage");
				course.LaunchIconImage= reader.ReadContentAsString();
				reader.ReadEndElement();
				reader.ReadStartElement("LauncherIconText");
				course.launchIconText= reader.ReadContentAsString();
				reader.ReadEndElement();
				reader.ReadStartElement("Color");			
				course.color = ColorSerializer.StringToColor(reader.ReadContentAsString());
				reader.ReadEndElement();

				reader.ReadStartElement("IconCollection");					
				course.sectionIcons= SectionIconCollection.Load(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("LanguageCollection");
				course.languageCollection= CourseMakerLib.LanguageCollection.Load(reader);
				reader.ReadEndElement();

				reader.ReadStartElement("RootSection");
				course.rootSection	= CourseSection.Load(reader);
				reader.ReadEndElement();

				
            }
            finally {
                // the file is closed however the reading ends
                reader.Close();
            }

			return course;
		}
    /// <summary>
    /// Make a blank course with a single root section.
    /// </summary>
    /// <returns>The new course</returns>
    public static MatrixCourse MakeBlankCourse() {
        // Starts from the field defaults, then sets the values a new blank course should show.
        MatrixCourse course = new MatrixCourse();
        course.InternalName = "BLANK";
        course.Author = "Unknown";
        course.EditPassword = "";

        course.ExerciseExtension = ".project";
        course.LaunchIconEnabled = true;
        course.LaunchIconImage = "images/launcher.png";
        course.launchIconText = "Launch the program";

        course.color = Color.Blue;
        course.SectionIcons= SectionIconCollection.MakeBlank();
        course.LanguageCollection = CourseMakerLib.LanguageCollection.MakeBlank();

        CourseSection rootSection = new CourseSection();
        
        

        SectionContent  content = new SectionContent();
        
        content.Title = "Root";
        content.Status = SectionStatus.TextRequired;
        content.LeftContent = "Insert content here";
        content.RightContent = "Insert content here";
        // Content is keyed by language id. BuildTreeNode looks up titles by the selected language,
        // so this root only has a title under language 0.
        rootSection.LanguageContent.Add(0, content);
        // The root gets id 0, the same id the V1 importer gives its root.
        rootSection.ID= 0;

        rootSection.Icon = SectionIconType.Book;
        rootSection.Type = SectionType.SinglePage;
        course.rootSection = rootSection;
        return course;
    }
	}
    
    /// <summary>
    /// One node of the course tree. It holds content keyed by language id plus its child sections
    /// in order.
    /// </summary>
    public class CourseSection {
        // ids should be unique for this section
        private int id = -1;
        public int ID { get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// A section may lack an entry for some languages; lookups by a missing key throw.
        /// </summary>
        Dictionary<int, SectionContent> languageContent = new Dictionary<int, SectionContent>();
        public Dictionary<int, SectionContent> LanguageContent {
            get { return languageContent; }
            set { languageContent = value; }
        }
        SectionCollection subsections = new SectionCollection();
        public SectionCollection Subsections {
            get { return subsections; }
            set { subsections = value; }
        }
        SectionIconType icon = SectionIconType.Book;
        public SectionIconType Icon {
            get { return icon; }
            set { icon = value; }
        }
        SectionType type;
        public SectionType Type {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Routine to recursively search for a subsection with the given id.
        /// </summary>
        /// <param name="id">id to search for</param>
        /// <returns>the found section, or null if not found </returns>
        public CourseSection FindSubsectionByID(int id) {
            // first check this node 
            if (this.id == id) {
                return this;
            }
            // The search is depth-first, in pre-order. If ids repeat, the first match in that
            // order is returned.
            foreach (CourseSection s in subsections) {
                // recursively find any subsections that may exist.
                CourseSection child = s.FindSubsectionByID(id);
                if (child != null) {
                    // we found one, return it.
                    return child;
                }
            }
            return null;
        }
        /// <summary>
        /// Used to build the treeview of the sections
        /// </summary>
        /// <param name="selectedLanguage">language whose titles are shown</param>
        /// <returns>the tree node for this section and its subsections</returns>
        public TreeNode BuildTreeNode(int selectedLanguage) {
            // Throws KeyNotFoundException if this section, or any section below it, has no content
            // for selectedLanguage.
            TreeNode node = new TreeNode(LanguageContent[selectedLanguage].Title);
            // The Tag holds the section id, so a selected node can be mapped back through
            // FindSectionByID.
            node.Tag = this.ID;
            node.ImageIndex = (int)this.Icon;
            // The selected image is the one right after the icon's own image. This is why
            // SectionIconType values step by 2, e.g. Book 2 shows image 3 when selected.
            node.SelectedImageIndex = (int)this.Icon + 1;

            foreach (CourseSection sub in this.Subsections) {
                node.Nodes.Add(sub.BuildTreeNode(selectedLanguage));
            }
            return node;
        }

        public void Save(XmlWriter writer) {
            writer.WriteStartElement("CourseSection");

            writer.WriteStartElement("ID");
            writer.WriteValue(id);
            writer.WriteEndElement();

            writer.WriteStartElement("Icon");
            // Icon and type are stored by member name. Renaming an enum member makes existing
            // files fail in Enum.Parse; renumbering does not.
            writer.WriteValue(icon.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("Type");
            writer.WriteValue(type.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("SectionContents");
            // Entries are written in dictionary enumeration order; Load does not depend on that
            // order.
            foreach (int key in languageContent.Keys) {
                writer.WriteStartElement("ContentEntry");
                writer.WriteStartElement("ID");
                writer.WriteValue(key);
                writer.WriteEndElement();
                writer.WriteStartElement("Content");
                this.languageContent[key].Save(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            
            writer.WriteStartElement("Subsections");
            subsections.Save(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        public static CourseSection Load(XmlReader reader) {
            CourseSection section= new CourseSection();
            reader.ReadStartElement("CourseSection");

            reader.ReadStartElement("ID");
            section.id = reader.ReadContentAsInt() ;
            reader.ReadEndElement();
            
            reader.ReadStartElement("Icon");
            section.icon = (SectionIconType) Enum.Parse(typeof(SectionIconType), reader.ReadContentAsString());
            reader.ReadEndElement();

            reader.ReadStartElement("Type");
            section.type = (SectionType) Enum.Parse(typeof(SectionType), reader.ReadContentAsString());
            reader.ReadEndElement();

            reader.ReadStartElement("SectionContents");
            // Reads entries until the next element is not ContentEntry, so a section may hold any
            // number of them.
            while (reader.IsStartElement("ContentEntry")) {
                reader.ReadStartElement("ContentEntry");
                reader.ReadStartElement("ID");
                int langid = reader.ReadContentAsInt();
                reader.ReadEndElement();
                reader.ReadStartElement("Content");

                SectionContent content = SectionContent.Load(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                
                // Dictionary.Add throws ArgumentException if a file repeats a language id within
                // one section.
                section.LanguageContent.Add(langid, content);
            }
            reader.ReadEndElement();

            reader.ReadStartElement("Subsections");
            // Child sections are read by SectionCollection.Load, which gets the reader just inside
            // Subsections.
            section.subsections = SectionCollection.Load(reader);
            reader.ReadEndElement();
            reader.ReadEndElement();

            return section;
        }
    }

}
