/*
 * Holds the viewer's settings and fills them from either a vconfig.xml file beside the executable
 * or a registry key under HKEY_LOCAL_MACHINE named by an internal name. Until a loader runs, every
 * string is empty and both flags are false. Each loader leaves the settings untouched when its
 * source is missing. The two flags are only ever set to true, never back to false, so a flag
 * raised by one loader survives a later call to the other.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using CourseMakerLib;
using Microsoft.Win32;

namespace CourseViewer
{
    /// <summary>
    /// Responsible for storing and loading the viewer config file and registry entries.
    /// </summary>
    public class Config
    {
        public bool CustomExerciseLauncherEnabled { get { return customExerciseLauncherEnabled; } }
        public string CustomExerciseLauncherLocation { get { return customExerciseLauncherLocation; } }
        public bool DoBoostCMagic { get { return doBoostCMagic; } }
        public string CustomCoursePath { get { return customCoursePath; } }
        public string LicenceCode { get { return licenceCode; } }
        public string InternalName { get { return internalName; } }

        private string customExerciseLauncherLocation = "";
        private string customCoursePath = "";
        private string licenceCode = "";
        private string internalName = "";
        private bool customExerciseLauncherEnabled = false;
        private bool doBoostCMagic = false;

        public void LoadFromFile()
        {
            string configLocation = Application.StartupPath + "\\vconfig.xml";
            if (!File.Exists(configLocation))
            {
                return;
            }

            var settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.CloseInput = true;

            // CloseInput lets closing the reader also close this FileStream.
            var xr = XmlReader.Create(new FileStream(configLocation, FileMode.Open, FileAccess.Read), settings);
            try
            {
                xr.MoveToContent();
                // The root must be ViewerConfig, and its first child must be an integer Version,
                // which is read and thrown away. Any other layout throws XmlException, and fields
                // read before the error keep their new values.
                xr.ReadStartElement("ViewerConfig");
                xr.ReadStartElement("Version"); // some kind of version number
                xr.ReadContentAsInt();
                xr.ReadEndElement();
                // Child elements may come in any order. If a name repeats, the last value wins.
                while (xr.IsStartElement())
                {
                    // The name is saved first because ReadStartElement moves the reader past the
                    // start tag.
                    string name = xr.Name;
                    xr.ReadStartElement();
                    switch (name)
                    {
                        case "Licence":
                            licenceCode = xr.ReadContentAsString();
                            break;
                        case "CustomCoursePath":
                            customCoursePath = xr.ReadContentAsString();
                            break;
                        case "CustomExerciseLauncherLocation":
                            customExerciseLauncherLocation = xr.ReadContentAsString();
                            customExerciseLauncherEnabled = true; // nb: we use the presence of this element in a config file to enable custom launcher, since it's used as kind of a beta only feature
                            break;
                        case "DoBoostCMagic":
                            // Uses XML Schema boolean text, so "true", "false", "1" and "0" are
                            // accepted.
                            doBoostCMagic = xr.ReadContentAsBoolean();
                            break;
                        case "InternalName":
                            internalName = xr.ReadContentAsString();
                            break;
                        default:
                            // Unknown elements have their text read and dropped, so the
                            // ReadEndElement below still finds the matching end tag.
                            xr.ReadContentAsString();
                            break;
                    }
                    xr.ReadEndElement();
                }
                xr.ReadEndElement();
            }
            finally
            {
                // closes the file too, however the reading ends
                xr.Close();
            }
        }

        public void LoadFromRegistry(string internalName)
        {
            string keyname = "HKEY_LOCAL_MACHINE\\Software\\CyriRix\\" + internalName;

            // A missing key leaves the settings as they are. The key itself is looked up, since
            // Mono's Registry.GetValue answers a missing key with the default value, not null.
            var s = Registry.LocalMachine.OpenSubKey("Software\\CyriRix\\" + internalName);
            if (s == null)
            {
                return;
            }

            // Once the key exists, a missing value becomes an empty string, which replaces
            // anything loaded earlier.
            licenceCode = (string)Registry.GetValue(keyname, "Licence", "");
            customCoursePath = (string)Registry.GetValue(keyname, "CustomCoursePath", "");

            customExerciseLauncherLocation = (string)Registry.GetValue(keyname, "CustomExerciseLauncherLocation", "");
            // An empty location leaves the enabled flag as it was.
            if (customExerciseLauncherLocation != "")
            {
                customExerciseLauncherEnabled = true;
            }
            // The value is cast straight to int, so it must be stored as a DWORD. Only exactly 1
            // turns the setting on.
            int tmpBoostCMagic = (int)Registry.GetValue(keyname, "DoBoostCMagic", 0);
            if (tmpBoostCMagic == 1)
            {
                doBoostCMagic = true;
            }


        }
    }
}
