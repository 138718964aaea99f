/*
 * Copies a directory tree into a new folder and over an existing one, and loads an image from a
 * file path and from an HTTP address served by a local listener.
 */
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CourseMakerLib;
using Xunit;
using static CourseMakerTests.TestCourse;

namespace CourseMakerTests
{
    public class UtilsTests
    {
        [Fact]
        public void CopiesADirectoryTreeOverwriting()
        {
            string src = TempDirectory(), dst = TempDirectory();
            Directory.CreateDirectory(src + "images/small");
            File.WriteAllText(src + "course.xml", "new");
            File.WriteAllText(src + "images/small/a.png", "png");
            File.WriteAllText(dst + "course.xml", "old");

            // The target folder does not exist yet; the copy creates it along with the subfolders.
            Utils.CopyDirectory(src, dst + "copy");
            // This copy lands on the existing course.xml, which must be overwritten.
            Utils.CopyDirectory(src, dst.TrimEnd('/'));

            Assert.Equal("png", File.ReadAllText(dst + "copy/images/small/a.png"));
            Assert.Equal("new", File.ReadAllText(dst + "course.xml"));
            Assert.Equal("png", File.ReadAllText(dst + "images/small/a.png"));
            Directory.Delete(src, true);
            Directory.Delete(dst, true);
        }

        [Fact]
        public void LoadsAnImageFromAFileOrAWebAddress()
        {
            string dir = TempDirectory();
            WriteIcon(dir + "icon.png", Color.Red);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Utils.LoadImageFromAddress(dir + "icon.png")).GetPixel(3, 3).ToArgb());

            // Port 0 lets the system pick a free port; the listener stops at once so the HTTP
            // server can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(address);
            server.Start();
            // GetContext blocks until a request comes, so the server answers one request on a task
            // while this thread makes it.
            Task serve = Task.Run(() => {
                HttpListenerContext context = server.GetContext();
                byte[] png = File.ReadAllBytes(dir + "icon.png");
                context.Response.OutputStream.Write(png, 0, png.Length);
                context.Response.Close();
            });

            Image image = Utils.LoadImageFromAddress(address + "icon.png");
            // The wait is capped at five seconds so a request that never arrives cannot hang the
            // test.
            serve.Wait(5000);
            server.Stop();
            Directory.Delete(dir, true);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)image).GetPixel(3, 3).ToArgb());
        }
    }
}
