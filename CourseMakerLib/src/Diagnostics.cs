/*
 * Routes debug output to one shared DebugForm window, which SetupDebug creates and shows with the
 * version line as its first message. Every other method does nothing until SetupDebug has run, so
 * logging calls cost nothing when no window was set up. StartSection and EndSection pair a message
 * with an indent step to nest output.
 */
using System;
using System.Windows.Forms;

namespace CourseMakerLib {
    public class Diagnostics {
        public static string Version = "Version " + Application.ProductVersion;
        /// <summary>
        /// Stays null until SetupDebug runs, and each SetupDebug call replaces the window
        /// reference.
        /// </summary>
        static DebugForm debugForm= null;
        public static void SetupDebug() {
            debugForm = new DebugForm();
            debugForm.AddMessage(Version);
            debugForm.Show();
        }
        public static void IndentIn() {
            if (debugForm != null)
                debugForm.indentIn();
        }
        public static void IndentOut() {
            if (debugForm != null)
            debugForm.indentOut();
        }
        public static void StartSection(string message) {
            if (debugForm != null) {
                debugForm.AddMessage(message);
                debugForm.indentIn();
            }
        }
        /// <summary>
        /// Indents out before writing, so the closing message lines up with its StartSection
        /// message.
        /// </summary>
        public static void EndSection(string message) {
            if (debugForm != null) {
                debugForm.indentOut();
                debugForm.AddMessage(message);
            }
        }
        public static void DebugMessage(string message) {
            if (debugForm != null) {
                debugForm.AddMessage(message);
            }
        }
        public static void WarningMessage(string message) {
            if (debugForm != null) {
                debugForm.WarningMessage( message);
            }
        }
        public static void ShortMessage(string message) {
            if (debugForm != null) {
                debugForm.ShortMessage(message);
            }
        }
    }
}
