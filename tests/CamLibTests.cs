/*
 * Exercises camera limits, the grabber, the camera registry and image buffers through their
 * wrappers, asserting names, IDs, counts and sizes. The limits test also checks that op_Assign
 * makes an independent copy.
 */
using System.Linq;
using NCyUtilsLib;
using Xunit;

public class CamLibTests
{
    [Fact]
    public void CameraLimitsListPixelTypesAndCopy()
    {
        using var limits = new NCyCameraLimits();
        using var copy = new NCyCameraLimits();
        Assert.Equal(0, limits.SupportLineScan);
        limits.AddPixelTypeInfo(NCyPixelFlag.Mono, 8, 1, false);
        limits.AddPixelTypeInfo(NCyPixelFlag.RGB, 24, 2, false);
        // RGB with the Bayer flag set is named Bayer8, so the Bayer flag wins over the colour flag
        // in the name.
        limits.AddPixelTypeInfo(NCyPixelFlag.RGB, 8, 1, true);
        limits.SupportLineScan = 1;
        Assert.Equal(3u, limits.GetPixelTypeCount());
        Assert.Equal(new[] { "Mono8", "RGB24", "Bayer8" }, new[] { limits.GetPixelTypeName(0), limits.GetPixelTypeName(1), limits.GetPixelTypeName(2) });
        // Two types share the RGB flag and two share depth 8, yet all three IDs must differ.
        Assert.Equal(3, new[] { limits.GetPixelTypeID(0), limits.GetPixelTypeID(1), limits.GetPixelTypeID(2) }.Distinct().Count());
        Assert.Equal(2, limits.GetPixelTypeTaps(1));

        // op_Assign returns its target, checked by reference, and copies the line-scan value and
        // every pixel type.
        Assert.Same(copy, copy.op_Assign(limits));
        Assert.Equal(1, copy.SupportLineScan);
        Assert.Equal("RGB24", copy.GetPixelTypeName(1));
        Assert.Equal(limits.GetPixelTypeID(2), copy.GetPixelTypeID(2));
        copy.ClearPixelTypes();
        copy.SupportLineScan = 0;
        Assert.Equal(0u, copy.GetPixelTypeCount());
        // Clearing the copy leaves the source's three types, names and line-scan value intact, so
        // the copy shares no storage with it.
        Assert.Equal(3u, limits.GetPixelTypeCount());
        Assert.Equal("Bayer8", limits.GetPixelTypeName(2));
        Assert.Equal(1, limits.SupportLineScan);
    }

    [Fact]
    public void GrabberAnswersForItsExtensions()
    {
        using var grabber = new NCyGrabber();
        Assert.True(grabber.HasExtension(NCyGrabberExt.AnalogGain));
        Assert.False(grabber.HasExtension(NCyGrabberExt.Filtering7113));
        // AnalogSource is counted twice and AnalogGain once; an absent extension gives 0, not a
        // failure.
        Assert.Equal(2u, grabber.GetExtensionCountByType(NCyGrabberExt.AnalogSource));
        Assert.Equal(1u, grabber.GetExtensionCountByType(NCyGrabberExt.AnalogGain));
        Assert.Equal(0u, grabber.GetExtensionCountByType(NCyGrabberExt.Filtering7113));
        grabber.GetExtension(NCyGrabberExt.AnalogGain).Dispose();
        Assert.True(grabber.HasExtension(NCyGrabberExt.AnalogGain));
    }

    [Fact]
    public void CameraRegistryGivesIDsCountsAndSelects()
    {
        Assert.Equal(NCyCameraRegistry.GetCameraID(1, 2), NCyCameraRegistry.GetCameraID(1, 2));
        // Swapping module and sub-module gives a different ID, so argument order matters.
        Assert.NotEqual(NCyCameraRegistry.GetCameraID(1, 2), NCyCameraRegistry.GetCameraID(2, 1));
        using var registry = new NCyCameraRegistry();
        Assert.True(registry.CountCameras() > 0);
        Assert.Equal(NCyResult.OK, registry.SelectCamera());
        Assert.Equal(NCyResult.OK, registry.SelectCamera(0));
        Assert.Equal(NCyResult.OK, registry.SelectCamera(0, 1));
    }

    [Fact]
    public void ImageBufferReportsItsSize()
    {
        using var small = new NCyImageBuffer(640, 480);
        using var large = new NCyImageBuffer(1920, 1080);
        Assert.Equal(new[] { 640u, 480u, 1920u, 1080u }, new[] { small.GetSizeX(), small.GetSizeY(), large.GetSizeX(), large.GetSizeY() });
    }
}
