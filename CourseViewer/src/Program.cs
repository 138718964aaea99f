/*
 * Starts the viewer: reads the settings, loads the course, keeps the languages the licence code
 * opens and runs the window over them. A course that fails to load, or a code that opens no
 * language, shows a message box and returns before any window appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CourseMakerLib;

namespace CourseViewer
{
    static class Program
    {
        /// <summary>
        /// Loads the settings and the course, offers the languages that the licence code opens,
        /// and shows the viewer window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Config config = new Config();
            config.LoadFromFile();
            // The registry is read under the InternalName the config holds after the file load, so
            // the file must be read first.
            config.LoadFromRegistry(config.InternalName);

            // An empty custom path means course.xml in the executable's folder.
            string coursePath = config.CustomCoursePath != "" ? config.CustomCoursePath
                                                              : Path.Combine(Application.StartupPath, "course.xml");
            MatrixCourse course;
            try {
                course = MatrixCourse.Load(coursePath);
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
                return;
            }

            List<int> languages = new List<int>();
            foreach (int id in course.LanguageCollection.Keys) {
                if (AuthCode.Authenticate(id, config.LicenceCode))
                    languages.Add(id);
            }
            if (languages.Count == 0) {
                MessageBox.Show("The licence code is not valid for this course.");
                return;
            }

            BoostCSecret secret = null;
            if (config.DoBoostCMagic) {
                secret = new BoostCSecret();
                secret.Create();
            }
            // Pages resolve their files against the course's folder; for a course at
            // C:\c\course.xml this gives C:\c\, ending with the separator the form expects.
            string contentRoot = Path.GetDirectoryName(Path.GetFullPath(coursePath)) + Path.DirectorySeparatorChar;
            Application.Run(new ViewerForm(course, contentRoot, languages));
            if (secret != null)
                secret.Release();
        }
    }
}
