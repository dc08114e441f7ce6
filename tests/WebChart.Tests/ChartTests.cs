/*
 * Integration tests that serve Default.aspx through an ASP.NET application host in a temporary
 * site directory and check the JPEG charts it saves. StartHost builds the site by copying the page
 * and two assemblies into it, then creates a Host in the new application domain. Each test sends a
 * query string through Host.Get. Chart finds the image tag in the returned HTML and loads the
 * saved file, and pixel checks go through AssertColor and PieAt, which allow for JPEG loss. The
 * last test reads the design-time scheme XML without any host.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace WebChartTests
{
    /// <summary>
    /// Runs site/Default.aspx through Mono's ASP.NET in its own application domain.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        /// <summary>
        /// Sends one request for Default.aspx with the given query string, passed without a
        /// question mark, and returns the response body as text.
        /// </summary>
        public string Get(string query)
        {
            // Collects the rendered page, which ProcessRequest writes out through the worker
            // request.
            StringWriter writer = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Default.aspx", query, writer));
            return writer.ToString();
        }
    }

    public class ChartTests
    {
        /// <summary>
        /// A fresh name per run keeps files from earlier runs apart. It is declared before host
        /// because static fields initialize in textual order and StartHost needs it.
        /// </summary>
        static readonly string siteDir = Path.Combine(Path.GetTempPath(), "webchart-site-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One host, started when the class is first used, serves every test except the site-root
        /// one.
        /// </summary>
        static readonly Host host = StartHost("/app", siteDir);

        static Host StartHost(string virtualPath, string dir)
        {
            string outDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            File.Copy(Path.Combine(outDir, "site", "Default.aspx"), Path.Combine(dir, "Default.aspx"));
            // The test assembly goes into bin so the new application domain can load Host.
            // File.Copy throws if a target exists, so each directory can be set up only once.
            foreach (string dll in new[] { "WebChart.dll", "WebChart.Tests.dll" })
            {
                File.Copy(Path.Combine(outDir, dll), Path.Combine(dir, "bin", dll));
            }
            // Host derives from MarshalByRefObject, so calls on the returned object cross into the
            // host's domain.
            return (Host)ApplicationHost.CreateApplicationHost(typeof(Host), virtualPath, dir);
        }

        // Requests the page and returns the chart it saved, checking the img tag that points at it.
        static Bitmap Chart(string mode, string rows, string size = "")
        {
            // Rows are name:value pairs split by semicolons. When size is given, it begins with
            // its own ampersand.
            string html = host.Get("mode=" + mode + "&rows=" + rows + size);
            Match m = Regex.Match(html, "<img src=\"/app/WebChartImagesJPEG/(\\w+\\.jpg)\" border=0>");
            // On failure the assertion message is the whole page, so it shows what was rendered
            // instead.
            Assert.True(m.Success, html);
            return new Bitmap(Path.Combine(siteDir, "WebChartImagesJPEG", m.Groups[1].Value));
        }

        static void AssertColor(Color expected, Color actual)
        {
            // Each channel may differ by up to 39 because JPEG compression shifts colors, most of
            // all near edges.
            Assert.True(Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40,
                "expected " + expected + ", found " + actual);
        }

        /// <summary>
        /// These are the colors the tests expect for rows 0, 1 and 2.
        /// </summary>
        static readonly Color orange = Color.FromArgb(255, 162, 0), blue = Color.FromArgb(28, 77, 215), green = Color.FromArgb(35, 180, 92);

        // A point of the default pie (center 160,190, radius 150) at an angle and a part of the radius.
        static Color PieAt(Bitmap b, double degrees, double part = 0.4)
        {
            // Image y grows downward, so angles run clockwise from the positive x axis. At 90
            // degrees and part 0.4 the point is (160, 250).
            double a = degrees * Math.PI / 180;
            return b.GetPixel((int)(160 + 150 * part * Math.Cos(a)), (int)(190 + 150 * part * Math.Sin(a)));
        }

        [Fact]
        public void BarDrawsEachRowAsABar()
        {
            using (Bitmap b = Chart("bar", "A:10;B:30;C:60"))
            {
                Assert.Equal(new Size(620, 400), b.Size);
                // Row 1 (30 of 60): x 60 to 80, from y 398 - 30 * 320 / 60 = 238 down to 398.
                AssertColor(blue, b.GetPixel(70, 300));
                // y 220 lies above that bar's top at 238, so no bar is drawn there.
                AssertColor(Color.Snow, b.GetPixel(70, 220));
            }
        }

        [Fact]
        public void PieDrawsEachRowAsASlice()
        {
            using (Bitmap b = Chart("pie", "A:10;B:30;C:60"))
            {
                Assert.Equal(new Size(620, 400), b.Size);
                // B sweeps from 36 to 144 degrees.
                AssertColor(blue, PieAt(b, 90));
            }
        }

        [Fact]
        public void LineJoinsThePointsInRowOrder()
        {
            using (Bitmap b = Chart("line", "A:10;B:30;C:60"))
            {
                Assert.Equal(new Size(620, 400), b.Size);
                // Scale 0 to 60 in steps of 10, 320 / 60 px per unit above y 360. A stands at
                // (70, 306.7), B at (110, 200): the midpoint of their segment is (90, 253.3).
                AssertColor(orange, b.GetPixel(90, 253));
            }
        }

        [Fact]
        public void ImageUrlAtTheSiteRootStartsWithOneSlash()
        {
            // The root-path host needs its own directory because StartHost copies files into a new
            // one.
            string html = StartHost("/", siteDir + "-root").Get("mode=bar&rows=A:10");
            Assert.Contains("<img src=\"/WebChartImagesJPEG/", html);
        }

        [Theory]
        [InlineData("bar")]
        [InlineData("line")]
        public void EmptyTableDrawsTheNoDataMessage(string mode)
        {
            using (Bitmap b = Chart(mode, ""))
            {
                // The message stands in the title box from (130, 10).
                bool dark = false;
                // Any pixel darker than brightness 0.3 in this 120 by 20 box counts as drawn text.
                for (int x = 130; x < 250; x++)
                {
                    for (int y = 10; y < 30; y++)
                    {
                        dark |= b.GetPixel(x, y).GetBrightness() < 0.3;
                    }
                }
                Assert.True(dark);
            }
        }

        [Fact]
        public void PieAfterAZeroRowStartsWhereThePreviousSliceEnded()
        {
            using (Bitmap b = Chart("pie", "A:10;Z:0;B:30;C:60"))
            {
                // A takes 10 of 100, which is 0 to 36 degrees, so 18 degrees is its middle. Z gets
                // the second color but sweeps nothing, so B, the third row, shows green from 36
                // degrees on.
                AssertColor(orange, PieAt(b, 18));
                AssertColor(green, PieAt(b, 54));
            }
        }

        [Fact]
        public void PieOfZeroTotalDrawsNoSlice()
        {
            using (Bitmap b = Chart("pie", "A:0;B:0"))
            {
                AssertColor(Color.Snow, PieAt(b, 90));
                AssertColor(Color.Snow, PieAt(b, 270));
            }
        }

        [Fact]
        public void NonNumericCellWritesTheMessageAndNoImage()
        {
            // The expected text comes from the runtime itself, so the test holds whatever wording
            // or language the runtime uses.
            string message = Assert.Throws<FormatException>(() => Convert.ToSingle("x")).Message;
            string html = host.Get("mode=bar&rows=A:x");
            Assert.Contains(message, html);
            Assert.DoesNotContain("<img", html);
        }

        [Fact]
        public void WidthAndHeightInPixelsSetTheImageSize()
        {
            using (Bitmap b = Chart("bar", "A:10", "&width=300px&height=200px"))
            {
                Assert.Equal(new Size(300, 200), b.Size);
            }
            // A percentage can't size the image, so the default size stays.
            using (Bitmap b = Chart("bar", "A:10", "&width=50%25&height=50%25"))
            {
                Assert.Equal(new Size(620, 400), b.Size);
            }
        }

        [Fact]
        public void AutoFormatSchemesReadAsADataSet()
        {
            DataSet ds = new DataSet();
            // The scheme XML holds a Schemes table with one row per scheme, and the test checks
            // the order of the names too.
            ds.ReadXml(new StringReader(WebChart.Design.AutoFormatSchemes.ChartSchemes));
            string[] names = new string[ds.Tables["Schemes"].Rows.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = (string)ds.Tables["Schemes"].Rows[i]["SchemeName"];
            }
            Assert.Equal(new[] { "Remove Auto Format", "Colorful 1", "Colorful 2", "Colorful 3", "Professional 1", "Simple 1", "Colorful Cool", "Elegant" }, names);
        }
    }
}
