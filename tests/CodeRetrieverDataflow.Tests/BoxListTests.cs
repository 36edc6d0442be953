/*
 * Checks how the form builds its list of boxes and their widths, first from a doc XML file, either
 * given directly or pulled out of a zip, and then from an rbw script. Each test drives the form
 * through FormDriver and turns the result into "box=width" strings with Boxes, so that one
 * assertion covers every entry and its order.
 */
using System.IO;
using System.Linq;
using Ionic.Zip;
using Xunit;

namespace CodeRetrieverDataflow.Tests
{
    // The File menu asks for the file in a dialog; these tests call the methods behind it.
    public class BoxListTests
    {
        /// <summary>
        /// Three fields with different bbox spans and fonts; the test expects BuildBoxArrayXml to
        /// derive widths 10, 5 and MAN from them, in document order.
        /// </summary>
        const string DocXml =
            "<doc>\n" +
            "  <field ref=\"box1_1\">\n" +
            "    <bbox left=\"10.0\" top=\"1.0\" right=\"70.0\" bottom=\"2.0\"/>\n" +
            "    <font face=\"Courier New\" size=\"10\"/>\n" +
            "  </field>\n" +
            "  <field ref=\"box1_2\">\n" +
            "    <bbox left=\"0.0\" top=\"1.0\" right=\"36.0\" bottom=\"2.0\"/>\n" +
            "    <font face=\"OCR A Extended\"/>\n" +
            "  </field>\n" +
            "  <field ref=\"box2_1\">\n" +
            "    <bbox left=\"0.0\" top=\"1.0\" right=\"99.0\" bottom=\"2.0\"/>\n" +
            "    <font face=\"Arial\" size=\"10\"/>\n" +
            "  </field>\n" +
            "</doc>\n";

        /// <summary>
        /// Flattens each FormBox into "Box=Width", so a whole list compares with a single
        /// Assert.Equal and a wrong order fails too.
        /// </summary>
        static string[] Boxes(System.Collections.Generic.List<FormBox> list)
        {
            return list.Select(fb => fb.Box + "=" + fb.Width).ToArray();
        }

        [Fact]
        public void ADocXmlGivesItsBoxesWithTheirWidthsFromAZipToo()
        {
            using (var d = new FormDriver())
            {
                var expected = new[] { "box1_1=10", "box1_2=5", "box2_1=MAN" };
                var xml = FormDriver.TempFile("doc.xml", DocXml);
                Assert.Equal(expected, Boxes(d.Form.BuildBoxArrayXml(xml)));

                // The zip sits beside the temp XML under the same base name and is saved over
                // again further down.
                var zipPath = Path.ChangeExtension(xml, ".ZIP");
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("doc.xml", DocXml);
                    // A second entry makes sure extraction picks doc.xml by its name rather than
                    // taking whatever entry comes first.
                    zip.AddEntry("other.txt", "not the box list");
                    zip.Save(zipPath);
                }
                var extracted = d.Form.ExtractXmlFileFromZipFile(zipPath);
                // The entry is written to the temp folder as doc.xml, and reading it must give the
                // same boxes as the direct file.
                Assert.Equal(Path.Combine(Path.GetTempPath(), "doc.xml"), extracted);
                Assert.Equal(expected, Boxes(d.Form.BuildBoxArrayXml(extracted)));

                // A zip without doc.xml gives no file to read.
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("other.txt", "not the box list");
                    zip.Save(zipPath);
                }
                // A zip without doc.xml yields null and, as the next line checks, puts no message
                // in front of the user.
                Assert.Null(d.Form.ExtractXmlFileFromZipFile(zipPath));
                Assert.Empty(d.Messages);
            }
        }

        [Fact]
        public void AnRbwFileGivesItsBoxesUpToTheCalculationsBanner()
        {
            using (var d = new FormDriver())
            {
                // Only unindented lines count as box lines, a name without an underscore such as
                // box5 still counts, and reading stops at the Calculations banner, so box9_9 never
                // appears; with no XML loaded every width reads NO XML.
                var rbw = FormDriver.TempFile("form.rbw",
                    "box1_1 = individual.first_name\n" +
                    "  box1_2 = indented, so not a box line\n" +
                    "box12_3 = individual.ssn\n" +
                    "box5 = individual.blind\n" +
                    "# ****** Calculations ******\n" +
                    "box9_9 = after the banner\n");
                Assert.Equal(new[] { "box1_1=NO XML", "box12_3=NO XML", "box5=NO XML" }, Boxes(d.Form.BuildBoxArrayRbw(rbw)));
            }
        }
    }
}
