/*
 * Tests the performance monitor's counts, rates, stopping and resets, and the user buffer's
 * construction and disposal over a pinned array.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public class RuntimeSupportTests
{
    [Fact]
    public void PerfMonitorCountsImagesAndMeasuresRates()
    {
        using var monitor = new NCyPerfMonitor();
        monitor.StartContinuous();
        Assert.True(monitor.IsRunning());
        monitor.AddImage(true);
        Thread.Sleep(5);
        monitor.AddImage(false);
        Thread.Sleep(5);
        monitor.AddImage(true);
        Assert.Equal(3u, monitor.GetImageCount());
        Assert.Equal(1u, monitor.GetBadImageCount());
        Assert.True(monitor.GetFrameRate() > 0);
        Assert.True(monitor.GetAverageFrameRate() > 0);

        monitor.StopContinuous();
        Assert.False(monitor.IsRunning());
        double runningTime = monitor.GetRunningTime();
        Thread.Sleep(5);
        // Once stopped, running time is frozen, so two reads 5 ms apart must be exactly equal.
        Assert.Equal(runningTime, monitor.GetRunningTime());
        // The average rate is image count over running time, to 9 places: three images over 0.0102
        // s give about 294 fps.
        Assert.Equal(3 / runningTime, monitor.GetAverageFrameRate(), 9);
    }

    [Fact]
    public void PerfMonitorResetsZeroTheirCounts()
    {
        using var monitor = new NCyPerfMonitor();
        // With no time measured yet, the average must come out 0 rather than fail on a division by
        // zero.
        Assert.Equal(0, monitor.GetAverageFrameRate());
        monitor.AddImage(false);
        monitor.AddImage(false);
        monitor.ResetBadImageCount();
        Assert.Equal(0u, monitor.GetBadImageCount());
        Assert.Equal(2u, monitor.GetImageCount());
        monitor.ResetImageCount();
        Assert.Equal(0u, monitor.GetImageCount());

        monitor.StartContinuous();
        monitor.AddImage(false);
        monitor.AddImage(true);
        Thread.Sleep(20);
        double before = monitor.GetRunningTime();
        // Reset while running keeps the clock running but starts it again from zero, so running
        // time falls below the value read after the 20 ms pause.
        monitor.Reset();
        Assert.True(monitor.IsRunning());
        Assert.True(monitor.GetRunningTime() < before);
        Assert.Equal(0u, monitor.GetImageCount());
        Assert.Equal(0u, monitor.GetBadImageCount());
        Assert.Equal(0, monitor.GetFrameRate());
    }

    [Fact]
    public unsafe void UserBufferBuildsAndReleasesItsNativeObject()
    {
        byte[] memory = new byte[64];
        GCHandle pinned = GCHandle.Alloc(memory, GCHandleType.Pinned);
        try
        {
            IntPtr address = pinned.AddrOfPinnedObject();
            // Covers the constructor without an ID and the one with ID 7; disposing must set ptr
            // back to null.
            foreach (var buffer in new[] { new NCyUserBuffer(address, 64), new NCyUserBuffer(address, 64, 7) })
            {
                Assert.True(buffer.ptr != null);
                buffer.Dispose();
                Assert.True(buffer.ptr == null);
            }
        }
        finally
        {
            pinned.Free();
        }
    }
}
