using System;

namespace CourseMakerLib
{
    /// <summary>
    /// This class has member functions that calculate the Authentication Code
    /// which is printed on the dust jacket of a course to verify that it
    /// is real.
    /// </summary>
    public class AuthCode
    {
        /// <summary>
        /// This performs the authentication system.
        /// </summary>
        /// <param name="LID">the language id</param>
        /// <param name="key">the authentication code</param>
        /// <returns>true if authenticated</returns>
        public static bool Authenticate(int LID, string key)
        {
            // discount empty keys
            if (key == null || key == "")
                return false;

            // get digits from the string.
            string code = "";
            foreach (char c in key.ToCharArray()) {
                if ('0' <= c && c <= '9') {
                    code += c;
                }
            }

            if (code.Length < 16)
                return false;

            // check that the key code is correct

            string form1 = code.Substring(10, 6);
            string form2 = code[5].ToString() + code[2].ToString();
            string form3 = code[0].ToString() + code[7].ToString();
            string form4 = code[3].ToString() + code[9].ToString();

            // Digits 6, 1, 4 and 8 in that order must spell the language id.
            string check = code[6] + "" + code[1] + code[4] + code[8];

            int e3 = Int32.Parse(form4);
            int e2 = Int32.Parse(form1);
            int r = Int32.Parse(check);
            if (LID != r)
                return false;

            int e1 = Int32.Parse(form2);
            int e0 = Int32.Parse(form3);

            // first check

            int check1 =
                Int32.Parse(code[6].ToString()) +
                Int32.Parse(code[4].ToString()) +
                Int32.Parse(code[3].ToString()) +
                Int32.Parse(code[10].ToString()) +
                Int32.Parse(code[12].ToString()) +
                Int32.Parse(code[14].ToString());

            if (e1 != check1)
                return false;

            // The language id is split into its hundreds part and its last two digits for the XOR.
            int L1 = LID / 100;
            int L2 = LID % 100;
            int L3 = e3;

            // The six digits from position 10 are split into three two-digit parts.
            int r1 = e2 / 10000;
            int r2 = (e2 - r1 * 10000) / 100;
            int r3 = (e2 - r1 * 10000) % 100;

            int checkEcheck = (L1 ^ L2) ^ L3 ^ r1 ^ r2 ^ r3;

            // Only the last two digits of the XOR are compared with the pair at positions 0 and 7.
            if (e0 != (checkEcheck % 100))
                return false;

            return true;
        }
    }
}
