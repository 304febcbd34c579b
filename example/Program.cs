/*
 * Drives each library wrapper once through a short fixed sequence and prints what it reports.
 * Every native object sits in its own using block, so it is disposed before the next one is built.
 * The pinned array and the temporary XML file are released only after the objects that use them
 * are disposed.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using NCyUtilsLib;

// Runs each job of the library once and prints what comes back.
internal static class Program
{
    /// <summary>
    /// Unsafe because it compares the user buffer's ptr field, a pointer, with null.
    /// </summary>
    private static unsafe void Main()
    {
        using (var monitor = new NCyPerfMonitor())
        {
            monitor.StartContinuous();
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(20);
                // Only i == 2 adds a bad image, so five images give one bad; the 20 ms pauses
                // space out the image times.
                monitor.AddImage(i != 2);
            }
            monitor.StopContinuous();
            Console.WriteLine($"Performance monitor: {monitor.GetImageCount()} images, {monitor.GetBadImageCount()} bad, " +
                $"{monitor.GetFrameRate():F1} fps now, {monitor.GetAverageFrameRate():F1} fps average over {monitor.GetRunningTime():F3} s");
        }

        byte[] memory = new byte[1024];
        // Pinned so the garbage collector cannot move the array while the native buffer holds its
        // address; it is freed only after that buffer is disposed.
        GCHandle pinned = GCHandle.Alloc(memory, GCHandleType.Pinned);
        using (var buffer = new NCyUserBuffer(pinned.AddrOfPinnedObject(), (uint)memory.Length, 1))
        {
            Console.WriteLine($"User buffer: native object built: {buffer.ptr != null}");
        }
        pinned.Free();
        using (new NCyResultEvent(true, false))
        {
            Console.WriteLine("Result event: manual-reset event built");
        }

        using (var limits = new NCyCameraLimits())
        {
            limits.AddPixelTypeInfo(NCyPixelFlag.Mono, 8, 1, false);
            limits.AddPixelTypeInfo(NCyPixelFlag.RGB, 24, 2, false);
            limits.SupportLineScan = 1;
            for (uint i = 0; i < limits.GetPixelTypeCount(); i++)
            {
                Console.WriteLine($"Camera limits: {limits.GetPixelTypeName(i)}, ID 0x{(uint)limits.GetPixelTypeID(i):X8}, {limits.GetPixelTypeTaps(i)} tap(s)");
            }
            Console.WriteLine($"Camera limits: line scan {limits.SupportLineScan}");
        }

        using (var grabber = new NCyGrabber())
        {
            foreach (NCyGrabberExt extension in new[] { NCyGrabberExt.AnalogSource, NCyGrabberExt.AnalogGain, NCyGrabberExt.Filtering7113 })
            {
                Console.WriteLine($"Grabber: {extension} held: {grabber.HasExtension(extension)}, count {grabber.GetExtensionCountByType(extension)}");
            }
            // Disposing the returned extension leaves it held by the grabber, which is disposed
            // only at the end of the block.
            grabber.GetExtension(NCyGrabberExt.AnalogGain).Dispose();
        }

        using (var registry = new NCyCameraRegistry())
        {
            Console.WriteLine($"Camera registry: camera ID of module 1, sub-module 2: 0x{NCyCameraRegistry.GetCameraID(1, 2):X4}; " +
                $"{registry.CountCameras()} camera types; selection: {registry.SelectCamera()}");
        }

        using (var image = new NCyImageBuffer(640, 480))
        {
            Console.WriteLine($"Image buffer: {image.GetSizeX()} x {image.GetSizeY()}");
        }

        string file = Path.Combine(Path.GetTempPath(), "ncy-example.xml");
        // A small well-formed file, so LoadDocument has something to parse and WriteToFile saves
        // it back to the same path.
        File.WriteAllText(file, "<settings><camera id=\"1\"/></settings>");
        using (var document = new NCyXMLDocument(file))
        {
            Console.WriteLine($"XML document: load {document.LoadDocument()}, write {document.WriteToFile()}");
        }
        File.Delete(file);
    }
}
