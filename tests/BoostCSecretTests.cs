/*
 * Checks that Create makes the file MatrixLibC.secret in the temp folder and that Release deletes
 * it again.
 */
using System.IO;
using CourseMakerLib;
using Xunit;

namespace CourseMakerTests
{
    public class BoostCSecretTests
    {
        [Fact]
        public void CreateMakesTheSecretAndReleaseRemovesIt()
        {
            string secretFile = Path.Combine(Path.GetTempPath(), "MatrixLibC.secret");
            BoostCSecret secret = new BoostCSecret();

            secret.Create();
            Assert.True(File.Exists(secretFile));
            secret.Release();
            Assert.False(File.Exists(secretFile));
        }
    }
}
