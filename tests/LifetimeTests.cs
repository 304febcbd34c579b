/*
 * Checks that every owning wrapper can be disposed twice without failing, and that disposing
 * extensions taken from a grabber leaves the grabber's extension count alone.
 */
using NCyUtilsLib;
using Xunit;

public class LifetimeTests
{
    [Fact]
    public void OwningWrappersReleaseOnceAndBorrowedExtensionsStay()
    {
        var grabber = new NCyGrabber();
        grabber.GetExtension(NCyGrabberExt.AnalogSource).Dispose();
        // Still two after one extension is disposed, so an extension wrapper borrows its object
        // rather than owning it.
        Assert.Equal(2u, grabber.GetExtensionCountByType(NCyGrabberExt.AnalogSource));
        grabber.GetExtension(NCyGrabberExt.AnalogSource).Dispose();
        grabber.Dispose();
        grabber.Dispose();

        var registry = new NCyCameraRegistry();
        registry.Dispose();
        registry.Dispose();
        var document = new NCyXMLDocument("unused.xml");
        document.Dispose();
        document.Dispose();
        var monitor = new NCyPerfMonitor();
        monitor.Dispose();
        monitor.Dispose();
        var limits = new NCyCameraLimits();
        limits.Dispose();
        limits.Dispose();
    }
}
