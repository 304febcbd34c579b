/*
 * Wraps native camera-library objects (camera limits, grabber, grabber extensions, camera
 * interface, camera registry and image buffers) in disposable managed classes. It also declares
 * the enums of parameter IDs and flags and the opaque fixed-size structs that stand for the native
 * layouts. Each wrapper holds a pointer to its native object and forwards every call through
 * NativeMethods, casting enums to integers on the way in and back on the way out. Owning wrappers
 * allocate a block of the struct's declared size, run the native constructor in it, and on Dispose
 * or finalization run the native destructor and Free. Ownership is recorded per object, in
 * mDeletePointer or in the base's doNotClean.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using NCyUtilsLib;

public enum CygrabberExtAnalogFilter7113Net
{
    PrefilterActive = 2,
    ApertureBandPass = 1,
    ApertureFactor = 0,
    AutoColorKiller = 5,
    ChromaBandwidth = 4,
    ChromaTrapBypass = 3
}
/// <summary>
/// Wraps a native camera-limits object. mDeletePointer is true only when this wrapper allocated
/// that object, and only then do Dispose and the finalizer destroy and free it.
/// </summary>
public class NCyCameraLimits : IDisposable
{
    /// <summary>
    /// Points to the native object. It is null if Alloc failed or after cleanup. Members pass it on
    /// without checking, so they need a live object.
    /// </summary>
    protected internal unsafe CyCameraLimits* ptr;
    private bool mDeletePointer;

    /// <summary>
    /// Wraps an object owned elsewhere. mDeletePointer stays false, so neither Dispose nor the
    /// finalizer touches the native memory.
    /// </summary>
    protected internal unsafe NCyCameraLimits(CyCameraLimits* ptr)
    {
        this.ptr = ptr;
        this.mDeletePointer = false;
    }

    public unsafe NCyCameraLimits()
    {
        this.mDeletePointer = true;
        // The 160 bytes match the Size of the CyCameraLimits struct declared below.
        CyCameraLimits* limitsPtr = (CyCameraLimits*)NativeMethods.Alloc(160);
        bool constructed = false;
        try
        {
            // If Alloc returned null, ptr stays null and no constructor runs.
            if (limitsPtr != null)
            {
                this.ptr = NativeMethods.CyCameraLimitsCtor(limitsPtr);
            }
            else
            {
                this.ptr = null;
            }
            // The flag is set only after the native constructor has returned. If the constructor
            // throws, the finally block frees the raw block so it does not leak; on success the
            // block stays owned through ptr.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                NativeMethods.Free(limitsPtr);
            }
        }
    }

    public unsafe void AddPixelTypeInfo(NCyPixelFlag aColourSpace, uint aDepth, byte aTaps, [MarshalAs(UnmanagedType.U1)] bool aBayerRGB)
    {
        // The colour-space flag is widened to a 64-bit value for the native call. aBayerRGB is
        // marshalled as a single byte.
        NativeMethods.cyCamCyCameraLimitsAddPixelTypeInfo(this.ptr, (long)aColourSpace, aDepth, aTaps, aBayerRGB);
    }

    public unsafe void ClearPixelTypes()
    {
        NativeMethods.cyCamCyCameraLimitsClearPixelTypes(this.ptr);
    }

    public unsafe uint GetPixelTypeCount()
    {
        return NativeMethods.cyCamCyCameraLimitsGetPixelTypeCount(this.ptr);
    }

    public unsafe string GetPixelTypeName(uint aIndex)
    {
        // The native call returns a string object, and its buffer is copied into a new managed
        // string that is read up to the terminating null.
        return new string(NativeMethods.cyCamCyStringGetBuffer(NativeMethods.cyCamCyCameraLimitsGetPixelTypeName(this.ptr, aIndex)));
    }

    public unsafe NCyPixelTypeID GetPixelTypeID(uint aIndex)
    {
        // NCyPixelTypeID declares no named members, so the result carries the raw native value.
        return (NCyPixelTypeID)NativeMethods.cyCamCyCameraLimitsGetPixelTypeID(this.ptr, aIndex);
    }

    public unsafe byte GetPixelTypeTaps(uint aIndex)
    {
        return NativeMethods.cyCamCyCameraLimitsGetPixelTypeTaps(this.ptr, aIndex);
    }

    [SpecialName]
    public unsafe NCyCameraLimits op_Assign(NCyCameraLimits aSource)
    {
        NativeMethods.cyCamCyCameraLimitsAssign(this.ptr, aSource.ptr);
        return this;
    }

    /// <summary>
    /// Used on the finalizer path. It checks ownership itself, and setting ptr to null makes a
    /// repeated call do nothing.
    /// </summary>
    private void ptr_finalize()
    {
        if (this.mDeletePointer)
        {
            unsafe
            {
                if (this.ptr != null)
                {
                    NativeMethods.CyCameraLimitsDtor(this.ptr);
                    NativeMethods.Free(this.ptr);
                    this.ptr = null;
                }
            }
        }
    }

    private void ptr_dispose()
    {
        if (this.mDeletePointer)
        {
            unsafe
            {
                if (this.ptr != null)
                {
                    NativeMethods.CyCameraLimitsDtor(this.ptr);
                    NativeMethods.Free(this.ptr);
                    this.ptr = null;
                }
            }
        }
    }

    /// <summary>
    /// Does not check mDeletePointer, so the caller must. Dispose(true) does so before calling it.
    /// </summary>
    private unsafe void Clean()
    {
        if (this.ptr != null)
        {
            NativeMethods.CyCameraLimitsDtor(this.ptr);
            NativeMethods.Free(this.ptr);
            this.ptr = null;
        }
    }

    /// <summary>
    /// Both paths end with ptr null, so a second Dispose or a later finalization frees nothing
    /// twice.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            if (this.mDeletePointer)
            {
                this.Clean();
            }
        }
        else
        {
            this.ptr_finalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Once the native object has been freed, suppressing finalization stops the finalizer from
        // running cleanup again.
        GC.SuppressFinalize(this);
    }

    ~NCyCameraLimits()
    {
        this.Dispose(false);
    }


    /// <summary>
    /// Reads and writes the first 4 bytes of the native object as an int. This needs a live ptr;
    /// after disposal ptr is null.
    /// </summary>
    public virtual unsafe int SupportLineScan
    {
        get
        {
            return *((int*)this.ptr);
        }
        set
        {
            *((int*)this.ptr) = value;
        }
    }
}
public partial class NCyGrabber : NCyPersistentRepository
{
    /// <summary>
    /// Set only by the public constructor, so grabbers built any other way never free the native
    /// block here.
    /// </summary>
    private bool mDeletePointer;

    /// <summary>
    /// Owns its native grabber: the base stores the pointer, and mDeletePointer lets Dispose or
    /// finalization run the native destructor and free the block.
    /// </summary>
    public unsafe NCyGrabber() : base((CyPersistentRepository*)NCyGrabber.Construct())
    {
        this.mDeletePointer = true;
    }

    /// <summary>
    /// The 40-byte block matches the declared size of CyGrabber; it is freed if the native
    /// constructor throws.
    /// </summary>
    private static unsafe CyGrabber* Construct()
    {
        CyGrabber* grabberPtr = (CyGrabber*)NativeMethods.Alloc(40);
        try
        {
            return grabberPtr != null ? NativeMethods.CyGrabberCtor(grabberPtr) : null;
        }
        catch
        {
            NativeMethods.Free(grabberPtr);
            throw;
        }
    }

    private unsafe void ptr_dispose()
    {
        // The pointer is stored in the base as CyPersistentRepository* and is cast back here for
        // the native destructor.
        CyGrabber* grabberPtr = (CyGrabber*)this.ptr;
        if (this.mDeletePointer && grabberPtr != null)
        {
            NativeMethods.CyGrabberDtor(grabberPtr);
            NativeMethods.Free(grabberPtr);
            // Clearing ptr makes any later dispose or finalize a no-op, and the base then sees a
            // null pointer.
            this.ptr = null;
        }
    }

    private void ptr_finalize()
    {
        this.ptr_dispose();
    }

    public unsafe uint GetExtensionCountByType(NCyGrabberExt aTypeExtensionID)
    {
        return NativeMethods.cyCamCyGrabberGetExtensionCountByType((CyGrabber*)this.ptr, (uint)aTypeExtensionID);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasExtension(NCyGrabberExt aExtensionID)
    {
        // The extension ID enum is passed as a uint. The result is marshalled as a one-byte bool.
        return NativeMethods.cyCamCyGrabberHasExtension((CyGrabber*)this.ptr, (uint)aExtensionID);
    }

    public unsafe NCyGrabberExtension GetExtension(NCyGrabberExt aExtensionID)
    {
        // Builds a new wrapper on each call around the pointer returned by the native grabber. The
        // wrapper's own dispose steps are empty, so disposing it does not run the grabber's
        // destructor.
        return new NCyGrabberExtension(NativeMethods.cyCamCyGrabberGetExtension((CyGrabber*)this.ptr, (uint)aExtensionID));
    }

    /// <summary>
    /// The native grabber is freed first. base.Dispose runs in finally, so the base cleanup still
    /// happens if the native destructor throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.ptr_dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                this.ptr_finalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

}
/// <summary>
/// Wraps an extension pointer handed out by NCyGrabber.GetExtension. Its own dispose steps do
/// nothing, and any further cleanup is left to the base.
/// </summary>
public class NCyGrabberExtension : NCyPersistentRepository
{
    protected internal unsafe NCyGrabberExtension(CyGrabberExtension* ptr) : base((CyPersistentRepository*) ptr)
    {
    }

    private void ptr_dispose()
    {
    }

    private void ptr_finalize()
    {
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // On the finalizer path the return happens only after the finally block has called
        // base.Dispose(false), so the code below runs only when disposing.
        if (!disposing)
        {
            try
            {
                this.ptr_finalize();
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }
        try
        {
            this.ptr_dispose();
        }
        finally
        {
            base.Dispose(true);
        }
    }

}
/// <summary>
/// Wraps a camera-interface pointer supplied by the caller. Its dispose steps are empty, and
/// cleanup is left to the base.
/// </summary>
public class NCyCameraInterface : NCyPersistentRepository
{
    protected internal unsafe NCyCameraInterface(CyCameraInterface* ptr) : base((CyPersistentRepository*) ptr)
    {
    }

    private void ptr_dispose()
    {
    }

    private void ptr_finalize()
    {
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.ptr_dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                this.ptr_finalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
public partial class NCyCameraRegistry : NCyErrorInterface
{
    /// <summary>
    /// Owns its native registry: clearing doNotClean lets the NCyErrorInterface base destroy and
    /// free it.
    /// </summary>
    public unsafe NCyCameraRegistry() : base(null)
    {
        // The 24-byte block matches the declared size of CyCameraRegistry.
        CyCameraRegistry* registryPtr = (CyCameraRegistry*)NativeMethods.Alloc(24);
        try
        {
            // If Alloc returned null, ptr stays null and later calls pass a null registry to the
            // native functions.
            this.ptr = registryPtr != null ? (CyErrorInterface*)NativeMethods.CyCameraRegistryCtor(registryPtr) : null;
        }
        catch
        {
            NativeMethods.Free(registryPtr);
            throw;
        }
        // Cleared only after the native constructor has succeeded. If the constructor throws, the
        // catch frees the block and the object never becomes an owner.
        this.doNotClean = false;
    }

    public static uint GetCameraID(byte aModuleID, byte aSubModuleID)
    {
        // Static, so it needs no registry instance. It combines the module and submodule IDs in
        // native code.
        return NativeMethods.cyCamCyCameraRegistryGetCameraID(aModuleID, aSubModuleID);
    }

    public unsafe NCyResult SelectCamera()
    {
        // Equivalent to SelectCamera(0, 0): a zero parent and no flags.
        return (NCyResult)NativeMethods.cyCamCyCameraRegistrySelectCamera((CyCameraRegistry*)this.ptr, 0, 0);
    }

    public NCyResult SelectCamera(nint aParent)
    {
        // Forwards with flags 0.
        return this.SelectCamera(aParent, 0);
    }

    public unsafe NCyResult SelectCamera(nint aParent, uint aFlags)
    {
        // aParent is passed as a native-sized integer and aFlags unchanged.
        return (NCyResult)NativeMethods.cyCamCyCameraRegistrySelectCamera((CyCameraRegistry*)this.ptr, aParent, aFlags);
    }

    public unsafe uint CountCameras()
    {
        return NativeMethods.cyCamCyCameraRegistryCountCameras((CyCameraRegistry*)this.ptr);
    }

    private void ptr_dispose()
    {
    }

    private void ptr_finalize()
    {
    }

    /// <summary>
    /// Same order as the other wrappers: own steps, then base.Dispose in finally so it always runs.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.ptr_dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                this.ptr_finalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
public class NCyBufferQueue : NCyErrorInterface
{
    /// <summary>
    /// doNotClean is not set here, so whether the native queue is freed depends on the base default
    /// or on a subclass such as NCyImageBuffer.
    /// </summary>
    protected internal unsafe NCyBufferQueue(CyBufferQueue* ptr) : base((CyErrorInterface*)ptr)
    {
        // The NCyErrorInterface constructor does not store the pointer, so it is kept here.
        this.ptr = (CyErrorInterface*)ptr;
    }
}
public class NCyImageBuffer : NCyBufferQueue
{
    /// <summary>
    /// Owns its native buffer: clearing doNotClean lets the NCyErrorInterface base destroy and
    /// free it.
    /// </summary>
    public unsafe NCyImageBuffer(uint aSizeX, uint aSizeY) : base((CyBufferQueue*)NCyImageBuffer.Construct(aSizeX, aSizeY))
    {
        // Set after the base constructors have stored the pointer, which marks this wrapper as the
        // owner of the buffer it allocated.
        this.doNotClean = false;
    }

    /// <summary>
    /// The 32-byte block matches the declared size of CyImageBuffer; it is freed if the native
    /// constructor throws.
    /// </summary>
    private static unsafe CyImageBuffer* Construct(uint aSizeX, uint aSizeY)
    {
        CyImageBuffer* bufferPtr = (CyImageBuffer*)NativeMethods.Alloc(32);
        try
        {
            return bufferPtr != null ? NativeMethods.CyImageBufferCtor(bufferPtr, aSizeX, aSizeY) : null;
        }
        catch
        {
            NativeMethods.Free(bufferPtr);
            throw;
        }
    }

    public unsafe uint GetSizeX()
    {
        // The width is read from the native buffer, not from the constructor argument kept on the
        // managed side.
        return NativeMethods.cyCamCyImageBufferGetSizeX((CyImageBuffer*)this.ptr);
    }

    public unsafe uint GetSizeY()
    {
        return NativeMethods.cyCamCyImageBufferGetSizeY((CyImageBuffer*)this.ptr);
    }

    private void ptr_dispose()
    {
    }

    private void ptr_finalize()
    {
    }

    /// <summary>
    /// Holds no native state of its own; it only chains to the base.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                this.ptr_dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                this.ptr_finalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}

/// <summary>
/// Each value is the numeric ID the native side uses, not the member's position in the list.
/// </summary>
public enum NCyCameraInterfaceParam : uint
{
    ImageType = 12,
    AutoParamImpl = 25,
    TapQuantity = 11,
    PixelType = 10,
    DigitalShift = 0x10,
    Vendor = 20,
    Model = 0x15,
    ProductId = 0x16,
    SerialNumber = 0x17,
    BlackLevel = 0x13,
    ImageFlip = 0x12,
    TestPattern = 0x11,
    FrameRate = 15,
    ExposureTime = 14,
    SynchroMode = 13,
    BinningY = 9,
    BinningX = 8,
    DecimationBlockY = 7,
    DecimationBlockX = 6,
    DecimationY = 5,
    DecimationX = 4,
    OffsetY = 3,
    OffsetX = 2,
    SizeY = 1,
    SizeX = 0,
    StartingBayerAdjustWithOffset = 0x21,
    FilterBlueOffset = 40,
    FilterGreenOffset = 0x27,
    FilterRedOffset = 0x26,
    FilterBlueGain = 0x25,
    FilterGreenGain = 0x24,
    FilterRedGain = 0x23,
    ConversionFlags = 0x22,
    StartingBayerFlag = 0x20,
    InterlacedInversion = 0x18,
    Offset = 0x60,
    Gain = 0x40
}
public enum NCyCameraLink
{
    LValFunctionSelect = 9,
    FValFunctionSelect = 8,
    CameraClockPresent = 7,
    FValEdgeSensitive = 6,
    LValEdgeSensitive = 5,
    FValLowPolarity = 4,
    LValLowPolarity = 3,
    DValLowPolarity = 2,
    DValEnabled = 1,
    SerialSelect = 0
}
public enum NCyCameraLVDS
{
    Channel1Mode = 13,
    Channel0Mode = 12,
    Channel1ClockPresent = 11,
    GPIOOutputEnabled = 10,
    LValFunctionSelect = 9,
    FValFunctionSelect = 8,
    CameraClockPresent = 7,
    FValEdgeSensitive = 6,
    LValEdgeSensitive = 5,
    FValLowPolarity = 4,
    LValLowPolarity = 3,
    DValLowPolarity = 2,
    DValEnabled = 1,
    SerialSelect = 0
}
public enum NCyGrabberAnalogVS
{
    PixelSampling = 12,
    AutoChromaDetection = 10,
    AutoInputSwitchedMask = 11,
    ChromaDetectionStandard = 9,
    FastColorTimeConstant = 8,
    VerticalNoiseReduction = 7,
    HorTimeConstant = 6,
    FieldSelection = 5,
    AutoFieldSelection = 4,
    ProgBlackLevel = 3,
    ProgOutputLevel = 2,
    Progressive = 1,
    Input = 0
}
/// <summary>
/// CameraLVDS and CameraLink share the value 0, so they compare equal and a cast from 0 cannot tell
/// them apart.
/// </summary>
public enum NCyGrabberExt
{
    AnalogStatus = 112,
    AnalogWindowing = 96,
    Filtering7113 = 80,
    Filtering7115 = 64,
    AnalogGain = 48,
    ImageSettings = 32,
    AnalogSource = 16,
    Metadata = 1,
    CameraLVDS = 0,
    CameraLink = 0
}
public enum CyGrabberExtAnalogFilter7115Net
{
    LuminanceFilter = 0,
    ChromaCombFilter = 3,
    ChromaCombBypass = 1,
    LargeBandwidth = 4,
    SecamColorKiller = 6,
    PALNTSCColorKiller = 7,
    BandwidthAdjust = 5,
    LumaCombFilter = 2
}
public enum NCyGrabberExtAnalogGain
{
    ChromaGain = 5,
    AutoChromaGainControl = 4,
    GainControl2 = 3,
    GainControl1 = 2,
    ProgrammableGain = 1,
    AutoGainControl = 0
}
public enum NCyGrabberExtAnalogStatus
{
    RecheckInterval = 8,
    HVUnlocked = 6,
    HorizFreqLocked = 5,
    StableTimebase = 4,
    ReadyForCapture = 3,
    StandardFieldLength = 2,
    Frequency = 1,
    ColorStandard = 0,
    Interlaced = 7
}
public enum NCyGrabberExtAnalogWindowing
{
    VEnd = 2,
    VStart = 1,
    Enabled = 0
}
/// <summary>
/// The flags sit in separate bits from 0x10000 to 0x200000, so they can be combined with OR; None
/// is 0.
/// </summary>
[Flags]
public enum NCyGrabberFlag
{
    None = 0,
    NoTrigger = 0x200000,
    NoAbortOnTimeout = 0x100000,
    GrabRecording = 0x80000,
    ReuseSettings = 0x40000,
    NoFlush = 0x20000,
    NoWait = 0x10000
}
public enum NCyGrabberMetadata
{
    MSBOverride = 2,
    SourceSelection = 1,
    InsertionMode = 0
}

/// <summary>
/// InsertMetadata and ImageSequenceInData share 0x12, and PLCTrigger and GPIOTriger share 0x60, so
/// each pair names one ID and ToString returns only one of the names.
/// </summary>
public enum NCyGrabberParam : uint
{
    SizeX = 0,
    SizeY = 1,
    UndefinedZiseX = 2,
    UndefinedSizeY = 3,
    OffsetX = 4,
    OffsetY = 5,
    DecimationX = 6,
    DecimationY = 7,
    DecimationBlockX = 8,
    DecimationBlockY = 9,
    PixelDepth = 10,
    TapQuantity = 11,
    RGBEnabled = 12,
    LineScan = 13,
    Interlaced = 14,
    Normalized = 15,
    Packed = 0x10,
    InsertMetadata = 0x12,
    ImageSequenceInData = 0x12,
    InterlacedFieldMode = 0x11,
    WaterLevel = 0x13,
    BadImagePassthrough = 20,
    IgnoreMissingPacket = 0x15,
    MaximumPendingPackets = 0x16,
    PixelShifting = 0x17,
    PixelInversion = 0x18,
    PortMapping = 0x19,
    ImageSize = 0x20,
    ChannelCount = 0x21,
    MultiChannel = 0x22,
    SingleChannelID = 0x23,
    TapReconstructionEnabled = 0x24,
    TapReconstructionSegmented = 0x25,
    TapReconstructionTimeMultiplexed = 0x26,
    TapReconstrucctionTapsPerRow = 0x27,
    TapReconstructionTapPerColumn = 40,
    TapReconstructionSensorWidth = 0x29,
    TapReconstructionSensorHeight = 0x2a,
    PixelType = 0x30,
    StartingBayerFlag = 0x31,
    StartingBayerAdjustWithOffset = 50,
    ConversionFlags = 0x33,
    InterlacedInversion = 0x34,
    ForceSingleShot = 0x40,
    FrameSkip = 80,
    PLCTrigger = 0x60,
    GPIOTriger = 0x60,
    AutoInternalTrigger = 0x70,
    PipeCount = 0x80,
    TapReconstructionRightToLeft = 0x90,
    TapReconstructionBottomToTop = 160
}
/// <summary>
/// Colour spaces of a pixel type; they sit above the bits of the depth, so a pixel type ID can
/// combine a colour space, a depth and the Bayer bit.
/// </summary>
[Flags]
public enum NCyPixelFlag : uint
{
    Mono = 0x01000000,
    RGB = 0x02000000,
    Bayer = 0x04000000
}
/// <summary>
/// Has no named members; values are carried as raw uints from the native side.
/// </summary>
public enum NCyPixelTypeID : uint
{
}

/// <summary>
/// Each of these structs is opaque: Size fixes its byte length, and its contents are reached only
/// through NativeMethods.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
public struct CyCameraInterface
{
    /// <summary>
    /// A long field gives the struct 8-byte alignment, and the Size attribute pads it to the full
    /// length.
    /// </summary>
    private long alignment;
}

/// <summary>
/// These 160 bytes are the size NCyCameraLimits passes to Alloc.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=160), MiscellaneousBits(65), NativeCppClass, DebugInfoInPDB]
public struct CyCameraLimits
{
    private long alignment;
}

/// <summary>
/// These 24 bytes are the size the NCyCameraRegistry constructor allocates.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=24), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
public struct CyCameraRegistry
{
    private long alignment;

    [StructLayout(LayoutKind.Sequential, Size=8), CLSCompliant(false), DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
    public struct CameraIDList
    {
        private long alignment;
    }
}

/// <summary>
/// These 40 bytes are the size NCyGrabber.Construct allocates.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40), MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
public struct CyGrabber
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size=40), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
public struct CyGrabberExtension
{
    private long alignment;
}

/// <summary>
/// These 32 bytes are the size NCyImageBuffer.Construct allocates.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=32), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
public struct CyImageBuffer
{
    private long alignment;
}

[StructLayout(LayoutKind.Sequential, Size=16), MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
internal struct CyRGBFilter
{
    private long alignment;
}
