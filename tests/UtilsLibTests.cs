/*
 * Tests that result events survive a double dispose, and that the XML document loads, writes back
 * and maps malformed or unreachable files to distinct result codes.
 */
using System.IO;
using NCyUtilsLib;
using Xunit;

public class UtilsLibTests
{
    [Fact]
    public void ResultEventsBuildAndDisposeTwice()
    {
        foreach (var resultEvent in new[] { new NCyResultEvent(true), new NCyResultEvent(false, true) })
        {
            resultEvent.Dispose();
            resultEvent.Dispose();
        }
    }

    [Fact]
    public void XMLDocumentLoadsAndWritesBack()
    {
        // A fresh random folder keeps the test's file apart from any other file.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        string file = Path.Combine(folder, "settings.xml");
        File.WriteAllText(file, "<settings><camera id=\"1\"/></settings>");
        using var document = new NCyXMLDocument(file);
        Assert.Equal(NCyResult.OK, document.LoadDocument());
        // Overwriting the file after loading shows that WriteToFile saves the document held in
        // memory, not the file's current text.
        File.WriteAllText(file, "<other/>");
        Assert.Equal(NCyResult.OK, document.WriteToFile());
        Assert.Contains("<camera id=\"1\"", File.ReadAllText(file));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void XMLDocumentReportsFileErrors()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        string malformed = Path.Combine(folder, "bad.xml");
        // An unclosed root element gives CorruptedFile; a file in a folder that does not exist
        // gives CannotOpenFile on load and FileError on write.
        File.WriteAllText(malformed, "<settings>");
        using (var document = new NCyXMLDocument(malformed))
        {
            Assert.Equal(NCyResult.CorruptedFile, document.LoadDocument());
        }
        using (var document = new NCyXMLDocument(Path.Combine(folder, "missing", "none.xml")))
        {
            Assert.Equal(NCyResult.CannotOpenFile, document.LoadDocument());
            Assert.Equal(NCyResult.FileError, document.WriteToFile());
        }
        Directory.Delete(folder, true);
    }
}
