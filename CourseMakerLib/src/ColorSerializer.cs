using System.Drawing;

namespace CourseMakerLib
{
    /// <summary>
    /// Turns a colour into text for the course file and back again.
    /// </summary>
    public class ColorSerializer
    {
        /// <summary>
        /// The colour as text: its name when it has one, else its RGB value.
        /// </summary>
        /// <param name="color">the colour to write</param>
        /// <returns>the text for the colour</returns>
        public static string ColorToString(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }

        /// <summary>
        /// The colour that ColorToString wrote as this text.
        /// </summary>
        /// <param name="text">the text read from the file</param>
        /// <returns>the colour</returns>
        public static Color StringToColor(string text)
        {
            return ColorTranslator.FromHtml(text);
        }
    }
}
