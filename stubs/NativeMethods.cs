// Stand-in for the native camera and frame-grabber SDK that the wrappers call, compiled into the
// library because the SDK itself can't be had. It does the SDK's work in managed code: memory
// blocks are real unmanaged memory, and each native object's state sits in one table keyed by its
// native pointer. The grabber and the camera-selection dialog are devices: plain stand-ins here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using NCyUtilsLib;

internal static unsafe class NativeMethods
{
    // ---- memory: one allocation and one release, under the names that each part uses

    public static void* OperatorNew(ulong aSize)
    {
        return Marshal.AllocHGlobal((IntPtr)(long)aSize).ToPointer();
    }

    public static void* Alloc(ulong aSize) => OperatorNew(aSize);

    public static void* AllocateMemory(ulong aSize) => OperatorNew(aSize);

    public static void OperatorDelete(void* aBlock)
    {
        Marshal.FreeHGlobal((IntPtr)aBlock);
    }

    public static void Free(void* aBlock) => OperatorDelete(aBlock);

    public static void FreeMemory(void* aBlock) => OperatorDelete(aBlock);

    // ---- the table of native objects; finalizers reach it from their own thread

    private static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();

    private static T* Add<T>(T* aObject, object aState) where T : unmanaged
    {
        lock (Objects)
        {
            Objects.Add((IntPtr)aObject, aState);
        }
        return aObject;
    }

    private static T State<T>(void* aObject)
    {
        lock (Objects)
        {
            return (T)Objects[(IntPtr)aObject];
        }
    }

    /// <summary>
    /// The virtual native destructor: removes whatever object the pointer holds and releases what
    /// that object owns.
    /// </summary>
    private static void Destroy(void* aObject)
    {
        object state;
        lock (Objects)
        {
            Objects.TryGetValue((IntPtr)aObject, out state);
            Objects.Remove((IntPtr)aObject);
        }
        (state as IDisposable)?.Dispose();
    }

    public static void DestructErrorInterface(CyErrorInterface* aObject) => Destroy(aObject);

    public static void DestructParameterRepository(CyParameterRepository* aObject) => Destroy(aObject);

    // ---- performance monitor

    private sealed class PerfMonitor
    {
        public readonly Stopwatch Clock = new Stopwatch();
        public uint Images;
        public uint BadImages;
        public long? LastImage;
        public long? PreviousImage;
    }

    public static CyPerfMonitor* CyPerfMonitor_Construct(CyPerfMonitor* aMonitor) => Add(aMonitor, new PerfMonitor());

    public static void CyPerfMonitor_Destruct(CyPerfMonitor* aMonitor) => Destroy(aMonitor);

    public static void CyPerfMonitor_StartContinuous(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Clock.Start();

    public static void CyPerfMonitor_StopContinuous(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Clock.Stop();

    public static bool CyPerfMonitor_IsRunning(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Clock.IsRunning;

    public static void CyPerfMonitor_AddImage(CyPerfMonitor* aMonitor, bool aOK)
    {
        PerfMonitor monitor = State<PerfMonitor>(aMonitor);
        monitor.Images++;
        if (!aOK)
        {
            monitor.BadImages++;
        }
        monitor.PreviousImage = monitor.LastImage;
        monitor.LastImage = Stopwatch.GetTimestamp();
    }

    public static uint CyPerfMonitor_GetImageCount(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Images;

    public static uint CyPerfMonitor_GetBadImageCount(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).BadImages;

    public static double CyPerfMonitor_GetRunningTime(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Clock.Elapsed.TotalSeconds;

    public static double CyPerfMonitor_GetAverageFrameRate(CyPerfMonitor* aMonitor)
    {
        PerfMonitor monitor = State<PerfMonitor>(aMonitor);
        double seconds = monitor.Clock.Elapsed.TotalSeconds;
        return seconds > 0 ? monitor.Images / seconds : 0;
    }

    public static double CyPerfMonitor_GetFrameRate(CyPerfMonitor* aMonitor)
    {
        PerfMonitor monitor = State<PerfMonitor>(aMonitor);
        if (monitor.PreviousImage == null)
        {
            return 0;
        }
        double interval = (double)(monitor.LastImage.Value - monitor.PreviousImage.Value) / Stopwatch.Frequency;
        return interval > 0 ? 1 / interval : 0;
    }

    public static void CyPerfMonitor_ResetImageCount(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).Images = 0;

    public static void CyPerfMonitor_ResetBadImageCount(CyPerfMonitor* aMonitor) => State<PerfMonitor>(aMonitor).BadImages = 0;

    public static void CyPerfMonitor_Reset(CyPerfMonitor* aMonitor)
    {
        PerfMonitor monitor = State<PerfMonitor>(aMonitor);
        monitor.Images = 0;
        monitor.BadImages = 0;
        monitor.LastImage = null;
        monitor.PreviousImage = null;
        if (monitor.Clock.IsRunning)
        {
            monitor.Clock.Restart();
        }
        else
        {
            monitor.Clock.Reset();
        }
    }

    // ---- user buffer: the caller's memory, its size and its ID

    public static CyUserBuffer* CyUserBuffer_Construct(CyUserBuffer* aUserBuffer, byte* aBuffer, uint aBufferSize, uint aID)
    {
        return Add(aUserBuffer, Tuple.Create((IntPtr)aBuffer, aBufferSize, aID));
    }

    public static void CyUserBuffer_Destruct(CyUserBuffer* aUserBuffer) => Destroy(aUserBuffer);

    // ---- result event

    public static CyResultEvent* ConstructResultEvent(CyResultEvent* aEvent, bool aManualReset, bool aSignaled)
    {
        return Add(aEvent, new EventWaitHandle(aSignaled, aManualReset ? EventResetMode.ManualReset : EventResetMode.AutoReset));
    }

    public static void DestructResultEvent(CyResultEvent* aEvent) => Destroy(aEvent);

    // ---- strings: a CyString block holds a pointer to its UTF-16 buffer

    private static CyString* NewString(string aText)
    {
        CyString* text = (CyString*)OperatorNew((ulong)sizeof(CyString));
        *(IntPtr*)text = Marshal.StringToHGlobalUni(aText);
        return text;
    }

    private static void DeleteString(CyString* aText)
    {
        Marshal.FreeHGlobal(*(IntPtr*)aText);
        OperatorDelete(aText);
    }

    public static char* cyCamCyStringGetBuffer(CyString* aText) => (char*)*(IntPtr*)aText;

    // ---- camera limits: the line-scan word is the block's first 32 bits, the pixel types sit here

    private struct PixelType
    {
        public uint ID;
        public byte Taps;
        public CyString* Name;
    }

    private sealed class CameraLimits : IDisposable
    {
        public readonly List<PixelType> PixelTypes = new List<PixelType>();

        public void Dispose()
        {
            foreach (PixelType pixelType in PixelTypes)
            {
                DeleteString(pixelType.Name);
            }
            PixelTypes.Clear();
        }
    }

    public static CyCameraLimits* CyCameraLimitsCtor(CyCameraLimits* aLimits)
    {
        *(int*)aLimits = 0;
        return Add(aLimits, new CameraLimits());
    }

    public static void CyCameraLimitsDtor(CyCameraLimits* aLimits) => Destroy(aLimits);

    public static void cyCamCyCameraLimitsAddPixelTypeInfo(CyCameraLimits* aLimits, long aColourSpace, uint aDepth, byte aTaps, bool aBayerRGB)
    {
        string space = aBayerRGB ? "Bayer" : (aColourSpace & (long)NCyPixelFlag.RGB) != 0 ? "RGB" : "Mono";
        State<CameraLimits>(aLimits).PixelTypes.Add(new PixelType
        {
            ID = (uint)aColourSpace | aDepth | (aBayerRGB ? (uint)NCyPixelFlag.Bayer : 0),
            Taps = aTaps,
            Name = NewString(space + aDepth)
        });
    }

    public static void cyCamCyCameraLimitsClearPixelTypes(CyCameraLimits* aLimits) => State<CameraLimits>(aLimits).Dispose();

    public static uint cyCamCyCameraLimitsGetPixelTypeCount(CyCameraLimits* aLimits) => (uint)State<CameraLimits>(aLimits).PixelTypes.Count;

    public static uint cyCamCyCameraLimitsGetPixelTypeID(CyCameraLimits* aLimits, uint aIndex) => State<CameraLimits>(aLimits).PixelTypes[(int)aIndex].ID;

    public static CyString* cyCamCyCameraLimitsGetPixelTypeName(CyCameraLimits* aLimits, uint aIndex) => State<CameraLimits>(aLimits).PixelTypes[(int)aIndex].Name;

    public static byte cyCamCyCameraLimitsGetPixelTypeTaps(CyCameraLimits* aLimits, uint aIndex) => State<CameraLimits>(aLimits).PixelTypes[(int)aIndex].Taps;

    public static void cyCamCyCameraLimitsAssign(CyCameraLimits* aDest, CyCameraLimits* aSource)
    {
        CameraLimits dest = State<CameraLimits>(aDest);
        List<PixelType> source = State<CameraLimits>(aSource).PixelTypes;
        if (dest.PixelTypes == source)
        {
            return;
        }
        dest.Dispose();
        foreach (PixelType pixelType in source)
        {
            PixelType copy = pixelType;
            copy.Name = NewString(new string(cyCamCyStringGetBuffer(pixelType.Name)));
            dest.PixelTypes.Add(copy);
        }
        *(int*)aDest = *(int*)aSource;
    }

    // ---- grabber: a stand-in device with a fixed list of extensions, analog source held twice

    private static readonly NCyGrabberExt[] GrabberExtensions =
    {
        NCyGrabberExt.CameraLink, NCyGrabberExt.Metadata, NCyGrabberExt.AnalogSource, NCyGrabberExt.AnalogSource, NCyGrabberExt.AnalogGain
    };

    /// <summary>The extension objects that the grabber owns, one per extension type.</summary>
    private sealed class Grabber : IDisposable
    {
        public readonly Dictionary<uint, IntPtr> Extensions = new Dictionary<uint, IntPtr>();

        public void Dispose()
        {
            foreach (IntPtr extension in Extensions.Values)
            {
                OperatorDelete((void*)extension);
            }
            Extensions.Clear();
        }
    }

    public static CyGrabber* CyGrabberCtor(CyGrabber* aGrabber) => Add(aGrabber, new Grabber());

    public static void CyGrabberDtor(CyGrabber* aGrabber) => Destroy(aGrabber);

    public static bool cyCamCyGrabberHasExtension(CyGrabber* aGrabber, uint aExtensionID)
    {
        return Array.IndexOf(GrabberExtensions, (NCyGrabberExt)aExtensionID) >= 0;
    }

    public static uint cyCamCyGrabberGetExtensionCountByType(CyGrabber* aGrabber, uint aTypeExtensionID)
    {
        return (uint)Array.FindAll(GrabberExtensions, e => e == (NCyGrabberExt)aTypeExtensionID).Length;
    }

    public static CyGrabberExtension* cyCamCyGrabberGetExtension(CyGrabber* aGrabber, uint aExtensionID)
    {
        if (!cyCamCyGrabberHasExtension(aGrabber, aExtensionID))
        {
            return null;
        }
        Grabber grabber = State<Grabber>(aGrabber);
        lock (grabber)
        {
            if (!grabber.Extensions.TryGetValue(aExtensionID, out IntPtr extension))
            {
                extension = (IntPtr)OperatorNew((ulong)sizeof(CyGrabberExtension));
                grabber.Extensions.Add(aExtensionID, extension);
            }
            return (CyGrabberExtension*)extension;
        }
    }

    // ---- camera registry: the camera types that the SDK describes stand here as a short list

    private sealed class CameraRegistry
    {
        public readonly uint[] Cameras = { cyCamCyCameraRegistryGetCameraID(1, 0), cyCamCyCameraRegistryGetCameraID(1, 1), cyCamCyCameraRegistryGetCameraID(2, 0) };
        public uint SelectedCamera;
    }

    public static uint cyCamCyCameraRegistryGetCameraID(byte aModuleID, byte aSubModuleID) => (uint)(aModuleID << 8 | aSubModuleID);

    public static CyCameraRegistry* CyCameraRegistryCtor(CyCameraRegistry* aRegistry) => Add(aRegistry, new CameraRegistry());

    public static uint cyCamCyCameraRegistryCountCameras(CyCameraRegistry* aRegistry) => (uint)State<CameraRegistry>(aRegistry).Cameras.Length;

    /// <summary>Stands in for the camera-selection dialog: selects the first camera type.</summary>
    public static uint cyCamCyCameraRegistrySelectCamera(CyCameraRegistry* aRegistry, nint aParent, uint aFlags)
    {
        CameraRegistry registry = State<CameraRegistry>(aRegistry);
        registry.SelectedCamera = registry.Cameras[0];
        return (uint)NCyResult.OK;
    }

    // ---- image buffer

    public static CyImageBuffer* CyImageBufferCtor(CyImageBuffer* aBuffer, uint aSizeX, uint aSizeY) => Add(aBuffer, Tuple.Create(aSizeX, aSizeY));

    public static uint cyCamCyImageBufferGetSizeX(CyImageBuffer* aBuffer) => State<Tuple<uint, uint>>(aBuffer).Item1;

    public static uint cyCamCyImageBufferGetSizeY(CyImageBuffer* aBuffer) => State<Tuple<uint, uint>>(aBuffer).Item2;

    // ---- XML document: a file name and the document loaded from it

    private sealed class XMLDocument
    {
        public string FileName;
        public XmlDocument Document = new XmlDocument();
    }

    public static CyXMLDocument* ConstructXMLDocument(CyXMLDocument* aDocument, char* aFileName)
    {
        return Add(aDocument, new XMLDocument { FileName = new string(aFileName) });
    }

    public static uint LoadDocument(CyXMLDocument* aDocument)
    {
        XMLDocument document = State<XMLDocument>(aDocument);
        XmlDocument loaded = new XmlDocument();
        try
        {
            loaded.Load(document.FileName);
        }
        catch (XmlException)
        {
            return (uint)NCyResult.CorruptedFile;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return (uint)NCyResult.CannotOpenFile;
        }
        document.Document = loaded;
        return (uint)NCyResult.OK;
    }

    public static uint WriteToFile(CyXMLDocument* aDocument)
    {
        XMLDocument document = State<XMLDocument>(aDocument);
        try
        {
            document.Document.Save(document.FileName);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException)
        {
            return (uint)NCyResult.FileError;
        }
        return (uint)NCyResult.OK;
    }
}
