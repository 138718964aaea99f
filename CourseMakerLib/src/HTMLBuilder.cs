using System;
using System.Reflection;
using System.IO;

namespace CourseMakerLib
{
    /// <summary>
    /// This class loads internal html webpages from file and
    /// constructs contents from them.
    /// </summary>
    public class HTMLBuilder
    {
        // cache the template
        private static string displayTemplate = "";

        /// <summary>
        /// This does the build of getting the visual template
        /// and transforming it by substituting the given content into it.
        /// </summary>
        /// <param name="content">the content to put into the html</param>
        /// <param name="dataroot">the root of the data on this computer</param>
        /// <returns>the transformed html</returns>
        public static string BuildHTML(string content, string dataroot)
        {
            // load template from file
            if (displayTemplate == "") {
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                StreamReader sr = new StreamReader(currentAssembly.
                    GetManifestResourceStream(
                        "CourseMakerLib.Templates.display_template.htm"));
                displayTemplate = sr.ReadToEnd();
                sr.Close();
            }

            // Each call works on a copy, so the cached template keeps its placeholders.
            string mod = displayTemplate;

            // substitute
            mod = mod.Replace("<content>", content);
            // The base href points at the images folder under the data root, so the root must end
            // with a separator.
            mod = mod.Replace("<header>", "<base href=\"" + dataroot +
                                          "images\\\" />");
            mod = mod.Replace("<root>", dataroot);

            // return
            return mod;
        }
    }
}
