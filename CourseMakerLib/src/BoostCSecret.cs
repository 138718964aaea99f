using System.Runtime.InteropServices;

namespace CourseMakerLib
{
    /// <summary>
    /// This class wraps the native CreateSecret and DeleteSecret
    /// calls of the native matrix library.
    /// </summary>
    public class BoostCSecret
    {
        // Set up the interfacing strings
        /// <summary>
        /// Native call that creates the secret.
        /// </summary>
        [DllImport("MatrixLibC.dll", EntryPoint = "CreateSecret")]
        private static extern void CreateSecret();


        /// <summary>
        /// Native call that deletes the secret.
        /// </summary>
        [DllImport("MatrixLibC.dll", EntryPoint = "DeleteSecret")]
        private static extern void DeleteSecret();


        /// <summary>
        /// Release the secret.
        /// </summary>
        public void Release()
        {
            DeleteSecret();
        }


        /// <summary>
        /// Create the secret.
        /// </summary>
        public void Create()
        {
            CreateSecret();
        }
    }
}
