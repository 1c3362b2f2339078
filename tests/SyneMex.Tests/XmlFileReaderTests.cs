/*
 * Writes a small XML file to a temporary path and reads it with xmlFileReader: product attributes,
 * an attribute under another path, and the attributes of a product's child node. It then sets a
 * node's text and reads the file again with a new reader to show the change reached the disk.
 */
using System.IO;
using SyneMex.Common;
using Xunit;

namespace SyneMex.Tests
{
    public class XmlFileReaderTests
    {
        private const string Xml =
            "<root><regfile name='spt' filename='0'/>" +
            "<Products><C134Screw>" +
            "<Product name='A1' Vt='1000'><TechnicalData><Chinese argum6='Max current;500[A]'/></TechnicalData></Product>" +
            "<Product name='A2' Vt='2000'/>" +
            "</C134Screw></Products><Notes><Note>old</Note></Notes></root>";

        [Fact]
        public void ReadsProductAttributesAndSavesInnerValue()
        {
            // A GUID in the name stops runs from sharing a file; the finally block deletes it even
            // when an assert fails.
            string file = Path.Combine(Path.GetTempPath(), "SyneMex-xmlreader-" + System.Guid.NewGuid() + ".xml");
            File.WriteAllText(file, Xml);
            try
            {
                xmlFileReader reader = new xmlFileReader();
                reader.xfInit(file);
                Assert.Equal("2000", reader.getProductAttribute("C134Screw/Product", "A2", "Vt"));
                // An attribute the product lacks yields an empty string, not null or an exception.
                Assert.Equal("", reader.getProductAttribute("C134Screw/Product", "A2", "vi9"));
                Assert.Equal("0", reader.getProductAttribute1("/root/regfile", "spt", "filename"));
                Assert.Equal("Max current;500[A]",
                    reader.getnodeAttrList("/root/Products/C134Screw/Product", "A1", "TechnicalData", "Chinese")["argum6"]);

                Assert.True(reader.setInnerValue("/root/Notes/Note", "new"));
                // A fresh reader proves setInnerValue saved the file rather than only changing the
                // first reader's copy in memory.
                xmlFileReader reloaded = new xmlFileReader();
                reloaded.xfInit(file);
                Assert.Equal("new", reloaded.getInnerValue("/root/Notes/Note"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
