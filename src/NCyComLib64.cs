/*
 * Wraps native performance-monitor and user-buffer objects in disposable managed classes, and
 * declares opaque fixed-size structs, numeric enums and a callback delegate for the native layer.
 * Each wrapper holds a raw pointer. The allocating constructors reserve a 16-byte block with
 * OperatorNew, run the native constructor in place, and free the block if construction throws.
 * Each NCyPerfMonitor method hands the stored pointer to a NativeMethods export, so the pointer
 * must stay live until Dispose or the finalizer runs the native destructor and OperatorDelete. For
 * owned objects ptr is then set to null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using NCyUtilsLib;

public partial class NCyPerfMonitor : IDisposable
{
	/// <summary>
	/// True only when this wrapper allocated the native object. Destroy checks it, so a wrapper
	/// around a borrowed pointer never destructs or frees that pointer.
	/// </summary>
	private bool mDeletePointer;

	private unsafe CyPerfMonitor* ptr;

	/// <summary>
	/// Borrowing constructor: the caller keeps ownership of ptr. Dispose and the finalizer leave it
	/// untouched, so the native object must outlive this wrapper.
	/// </summary>
	public unsafe NCyPerfMonitor(CyPerfMonitor* ptr)
	{
		this.mDeletePointer = false;
		this.ptr = ptr;
	}

	public unsafe NCyPerfMonitor()
	{
		this.mDeletePointer = true;
		// The 16 bytes match Size = 16 on the CyPerfMonitor struct. If OperatorNew returns null,
		// the construct call is skipped and ptr stays null.
		CyPerfMonitor* memory = (CyPerfMonitor*)NativeMethods.OperatorNew(16UL);
		try
		{
			// The native constructor initialises the block in place, and its return value becomes
			// ptr.
			this.ptr = memory != null ? NativeMethods.CyPerfMonitor_Construct(memory) : null;
		}
		catch
		{
			// ptr was never assigned here, so the raw block would leak. It is freed first, and the
			// exception is then rethrown unchanged.
			NativeMethods.OperatorDelete(memory);
			throw;
		}
	}

	public unsafe double GetAverageFrameRate()
	{
		// None of the forwarding methods check ptr. After an owned instance is disposed, ptr is
		// null, and that null goes straight to the native call.
		return NativeMethods.CyPerfMonitor_GetAverageFrameRate(this.ptr);
	}

	public unsafe uint GetBadImageCount()
	{
		return NativeMethods.CyPerfMonitor_GetBadImageCount(this.ptr);
	}

	public unsafe double GetFrameRate()
	{
		return NativeMethods.CyPerfMonitor_GetFrameRate(this.ptr);
	}

	public unsafe uint GetImageCount()
	{
		return NativeMethods.CyPerfMonitor_GetImageCount(this.ptr);
	}

	public unsafe double GetRunningTime()
	{
		return NativeMethods.CyPerfMonitor_GetRunningTime(this.ptr);
	}

	public unsafe void Reset()
	{
		NativeMethods.CyPerfMonitor_Reset(this.ptr);
	}

	public unsafe void ResetBadImageCount()
	{
		NativeMethods.CyPerfMonitor_ResetBadImageCount(this.ptr);
	}

	public unsafe void ResetImageCount()
	{
		NativeMethods.CyPerfMonitor_ResetImageCount(this.ptr);
	}

	public unsafe void StartContinuous()
	{
		NativeMethods.CyPerfMonitor_StartContinuous(this.ptr);
	}

	public unsafe void StopContinuous()
	{
		NativeMethods.CyPerfMonitor_StopContinuous(this.ptr);
	}

	/// <summary>
	/// U1 marshals the native return as a single byte, where zero is false and any other value is
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsRunning()
	{
		return NativeMethods.CyPerfMonitor_IsRunning(this.ptr);
	}

	/// <summary>
	/// aOK crosses the boundary as one byte because of the U1 marshaling.
	/// </summary>
	public unsafe void AddImage([MarshalAs(UnmanagedType.U1)] bool aOK)
	{
		NativeMethods.CyPerfMonitor_AddImage(this.ptr, aOK);
	}

	/// <summary>
	/// With disposing true (the public Dispose path) the wrapper runs Destroy; otherwise it runs
	/// ReleaseNative.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches end in Destroy, so the explicit path and the finalizer path release the
		// native object the same way.
		if (disposing)
		{
			this.Destroy();
		}
		else
		{
			this.ReleaseNative();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// After the native object is released, suppressing finalization stops the finalizer from
		// calling Dispose(false) later. Even if it did run, Destroy would do nothing because ptr
		// is null.
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Runs only if Dispose was never called. It takes the same release path as Dispose.
	/// </summary>
	~NCyPerfMonitor()
	{
		this.Dispose(false);
	}

	/// <summary>
	/// Runs the native destructor and frees the block only when this wrapper allocated it; ptr is
	/// nulled so a second call does nothing.
	/// </summary>
	private unsafe void Destroy()
	{
		// The ownership check skips borrowed pointers. The null check skips an instance that is
		// already disposed or whose allocation returned null.
		if (this.mDeletePointer && this.ptr != null)
		{
			// The destructor must run while the memory is still allocated. OperatorDelete then
			// returns the raw block, which mirrors the OperatorNew plus Construct order.
			NativeMethods.CyPerfMonitor_Destruct(this.ptr);
			NativeMethods.OperatorDelete(this.ptr);
			this.ptr = null;
		}
	}

	private void ReleaseNative()
	{
		this.Destroy();
	}
}

public partial class NCyUserBuffer : IDisposable
{
	/// <summary>
	/// Passes uint.MaxValue as the ID, where the three-argument constructor passes the caller's
	/// aID. Allocation and the failure cleanup are otherwise identical.
	/// </summary>
	public unsafe NCyUserBuffer(IntPtr aBuffer, uint aBufferSize)
	{
		CyUserBuffer* memory = (CyUserBuffer*)NativeMethods.OperatorNew(16UL);
		try
		{
			// ToPointer yields the raw address of the caller's memory, so IntPtr.Zero reaches the
			// native constructor as a null byte pointer.
			this.ptr = memory != null ? NativeMethods.CyUserBuffer_Construct(memory, (byte*)aBuffer.ToPointer(), aBufferSize, uint.MaxValue) : null;
		}
		catch
		{
			NativeMethods.OperatorDelete(memory);
			throw;
		}
	}

	/// <summary>
	/// Same 16-byte allocation and the same free-on-throw path as the two-argument constructor, but
	/// with an explicit aID.
	/// </summary>
	public unsafe NCyUserBuffer(IntPtr aBuffer, uint aBufferSize, uint aID)
	{
		CyUserBuffer* memory = (CyUserBuffer*)NativeMethods.OperatorNew(16UL);
		try
		{
			this.ptr = memory != null ? NativeMethods.CyUserBuffer_Construct(memory, (byte*)aBuffer.ToPointer(), aBufferSize, aID) : null;
		}
		catch
		{
			NativeMethods.OperatorDelete(memory);
			throw;
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	~NCyUserBuffer()
	{
		this.Dispose(false);
	}

	/// <summary>
	/// Both constructors allocate the native object, so it is always destroyed and freed here; ptr
	/// is nulled so a second call does nothing.
	/// </summary>
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (this.ptr != null)
		{
			NativeMethods.CyUserBuffer_Destruct(this.ptr);
			NativeMethods.OperatorDelete(this.ptr);
			this.ptr = null;
		}
	}

	/// <summary>
	/// A public raw pointer that callers can pass to native code directly. Dispose sets it to null,
	/// and any copy taken earlier then points at freed memory.
	/// </summary>
	public unsafe CyUserBuffer* ptr;
}
/// <summary>
/// An opaque native layout. Size reserves 36 bytes, and the single long field gives the struct
/// 8-byte alignment; managed code never reads its contents.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[UnsafeValueType]
internal struct NativeArray36
{
	private long alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 39)]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct NativeArray39
{
	private long alignment;
}
/// <summary>
/// Like the other opaque structs, it only reserves native size and alignment, here 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct CyAdapterID
{
	private long alignment;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct CyBufferQueue
{
	private long alignment;
}
[NativeCppClass]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
public struct CyChannel
{
	private long alignment;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
public struct CyConfig
{
	private long alignment;
}
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct CyDevice
{
	private long alignment;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CyDeviceExtension
{
	private long alignment;
}
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(64)]
internal struct CyDeviceFinder
{
	/// <summary>
	/// A nested opaque 120-byte layout inside CyDeviceFinder. It is only ever used through pointers
	/// or as a sized block.
	/// </summary>
	[NativeCppClass]
	[CLSCompliant(false)]
	[StructLayout(LayoutKind.Sequential, Size = 120)]
	[DebugInfoInPDB]
	[MiscellaneousBits(65)]
	public struct DeviceEntry
	{
		private long alignment;
	}
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[CLSCompliant(false)]
	[DebugInfoInPDB]
	public struct DeviceList
	{
		/// <summary>
		/// A nested iterator layout of 8 bytes, declared inside DeviceList.
		/// </summary>
		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		[CLSCompliant(false)]
		[DebugInfoInPDB]
		[MiscellaneousBits(64)]
		public struct Iterator
		{
			private long alignment;
		}

		private long alignment;
	}

	private long alignment;
}
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct CyErrorInterface
{
	private long alignment;
}
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
internal struct CyImageInfo
{
	private long alignment;
}
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct CyParameterRepository
{
	private long alignment;
}
/// <summary>
/// Its Size of 16 must stay equal to the byte count that the NCyPerfMonitor constructor passes to
/// OperatorNew.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct CyPerfMonitor
{
	private long alignment;
}
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct CyPersistentRepository
{
	private long alignment;
}
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[MiscellaneousBits(64)]
public struct CyResultEvent
{
	private long alignment;
}
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CyString
{
	private long alignment;
}
/// <summary>
/// Its Size of 16 must stay equal to the byte count that both NCyUserBuffer constructors allocate.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
public struct CyUserBuffer
{
	private long alignment;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CyXMLDocument
{
	private long alignment;
}
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
internal struct DeviceCallbackWrapperUnmanaged
{
	private long alignment;
}
/// <summary>
/// Flag bits that can be combined. For example, NoWait | ErrorIfEmpty is 3, and all three flags
/// together make 7.
/// </summary>
[Flags]
public enum NCyBufferFlag
{
	NoDoubleBuffer = 4,
	NoWait = 2,
	ErrorIfEmpty = 1
}
/// <summary>
/// Has the same numbers as NCyDeviceAccessMode but an int underlying type. Converting between the
/// two needs a cast, and each value maps to the member of the same name.
/// </summary>
public enum NCyConfigAccessMode
{
	GEV_EBUS = 6,
	GEV = 5,
	EBUS = 4,
	UDP = 1,
	DRV = 0
}
/// <summary>
/// Implicit values run from 0 for Unicast to 4 for TriggerQueue, matching NCyDeviceDSM. Reordering
/// the members would change these numbers.
/// </summary>
public enum NCyConfigDSM
{
	Unicast,
	Multicast,
	MultiUnicast,
	RoundRobin,
	TriggerQueue
}
/// <summary>
/// Defined codes run from 2 for AnswerTimeout to 18, and no member uses 0 or 1.
/// </summary>
public enum NCyConfigParam : uint
{
	DataSengingMoceAddress = 18U,
	DataSendingModeMaster = 17U,
	DataSendingMode = 16U,
	HeartbeatExpiration = 15U,
	HeartbeatInterval = 14U,
	DeviceType = 13U,
	DeviceName = 12U,
	AddressMAC = 11U,
	AddressIP = 10U,
	AdapterID = 9U,
	AccessMode = 8U,
	CommandRetryCount = 7U,
	PacketSize = 6U,
	RequestTimeout = 5U,
	PacketTimeout = 4U,
	FirstPacketTimeout = 3U,
	AnswerTimeout = 2U
}
public enum NCyCounterParam : uint
{
	CurrentValue = 5U,
	CompareValue = 4U,
	ClearInput = 3U,
	ClearEvent = 2U,
	DownEvent = 1U,
	UpEvent = 0U
}
public enum NCyDebouncingParam : uint
{
	Input3 = 3U,
	Input2 = 2U,
	Input1 = 1U,
	Input0 = 0U
}
public enum NCyDelayerParam : uint
{
	Input = 2U,
	Reference = 1U,
	Delay = 0U
}
public enum NCyDeviceAccessMode : uint
{
	GEV_EBUS = 6U,
	GEV = 5U,
	EBUS = 4U,
	UDP = 1U,
	DRV = 0U
}
/// <summary>
/// Cdecl lets the delegate be marshaled as a native function pointer. Managed code must keep the
/// delegate referenced for as long as native code may call it, because the marshaled pointer does
/// not keep it alive.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate NCyResult NCyDeviceCallback(IntPtr aContext, uint aCallbackId, uint aTimeStamp, uint aStatus);
public enum NCyDeviceDSM
{
	Unicast,
	Multicast,
	MultiUnicast,
	RoundRobin,
	TriggerQueue
}
/// <summary>
/// The values are explicit, so declaration order does not matter. Counter is 32 even though it is
/// listed after PulseGenerator at 0.
/// </summary>
public enum NCyDeviceExt : uint
{
	GEVMessageChannel = 12800U,
	GEVStreamChannel = 12544U,
	GEVNetworkInterface = 12288U,
	GEVHeartbeatTimestamp = 8193U,
	GEVInformation = 8192U,
	StreamingIntSelection = 4104U,
	GPIOInterrupts = 4102U,
	GPIOControlBits = 4101U,
	TimestampTrigger = 4100U,
	TimestampCounter = 4099U,
	GPIOFunctionSelect = 4098U,
	Debouncing = 4097U,
	GPIOLUT = 4096U,
	Delayer = 48U,
	Rescaler = 16U,
	PulseGenerator = 0U,
	Counter = 32U,
	FlowControl = 4103U
}
/// <summary>
/// None is 0 and every other member is a single bit. For example, CommandOnly | SetIPOnConnect
/// equals 3.
/// </summary>
[Flags]
public enum NCyDeviceFlag
{
	NoInterruptPortKeepAlive = 512,
	NoLoadExtensionOnConnect = 256,
	NoDataLinkCheckOnError = 64,
	MulticastNoData = 32,
	NoResendPackets = 16,
	DataOnly = 8,
	BadImagePassthrough = 4,
	SetIPOnConnect = 2,
	CommandOnly = 1,
	None = 0
}
public enum NCyDeviceFlow : uint
{
	IPDCalculated = 4U,
	IPDLinkSpeed = 3U,
	IPDDataRate = 2U,
	IPDNanoseconds = 1U,
	InterPacketDelay = 0U
}
public enum NCyDeviceGEVHT : uint
{
	ResetTimestamp = 3U,
	CurrentTimestamp = 2U,
	TimestampFrequency = 1U,
	HeartbeatTimeout = 0U
}
public enum NCyDeviceGEVInf : uint
{
	SupportedCommands = 13U,
	StreamChannels = 12U,
	MessageChannels = 11U,
	SecondURL = 9U,
	FirstURL = 8U,
	SerialNumber = 6U,
	ManufacturerInfo = 5U,
	DeviceVersion = 4U,
	ModelName = 3U,
	Manufacturer = 2U,
	DeviceMode = 1U,
	DeviceName = 7U,
	NetworkInterface = 10U,
	Version = 0U
}
/// <summary>
/// Declared out of order, but the explicit values cover 0 to 3.
/// </summary>
public enum NCyDeviceGEVMessage
{
	RetryCount = 3,
	Destination = 1,
	Port = 0,
	Timeout = 2
}
public enum NCyDeviceGEVNIC
{
	PersistentGateway = 7,
	PersistentNetmask = 6,
	PersistentIP = 5,
	CurrentGateway = 4,
	CurrentNetmask = 3,
	CurrentIP = 2,
	CurrentIPConfig = 1,
	MAC = 0
}
public enum NCyDeviceGEVStream
{
	StreamDestination = 3,
	PacketDelay = 2,
	Port = 0,
	PacketSize = 1
}
public enum NCyDeviceGPIOInterups : uint
{
	Q10 = 3U,
	Q7 = 2U,
	Q3 = 1U,
	Q15 = 0U
}
public enum NCyDeviceParam : uint
{
	AutoPacketSize = 38U,
	Gateway = 37U,
	SubnetMask = 36U,
	MulticastMasterNoJoin = 35U,
	StackDataPort = 34U,
	StackInteruptPort = 33U,
	StackCommandPort = 32U,
	DataGenerator1 = 30U,
	SupportsStaticConfig = 29U,
	ReceiveAnswerBehaviour = 28U,
	DataGenerator = 27U,
	/// <summary>
	/// Shares 27 with DataGenerator, so the two names are aliases. Enum.GetName or ToString on 27
	/// may return either name.
	/// </summary>
	DataGenerator0 = 27U,
	ChannelCount = 26U,
	DataSendingModeAddress = 25U,
	DataSendingModeMaster = 24U,
	DataSendingMode = 23U,
	HeartbeatExpiration = 21U,
	HeartbeatInterval = 20U,
	EnableHeartbeat = 19U,
	SupportsHeartbeat = 18U,
	DeviceType = 17U,
	DeviceName = 16U,
	DeviceMode = 15U,
	MAC = 14U,
	IP = 13U,
	AdapterID = 12U,
	PacketSize = 11U,
	CommandRetryCount = 10U,
	RequestTimeout = 9U,
	PacketTimeout = 8U,
	FirstPacketTimeout = 7U,
	AnswerTimeout = 6U,
	VersionMin = 5U,
	VersionMaj = 4U,
	VendorID = 3U,
	SubModuleID = 2U,
	ModuleID = 1U,
	DeviceID = 0U
}
public enum NCyDevicePort : uint
{
	Bulk3 = 8U,
	Bulk2 = 7U,
	Bulk1 = 6U,
	Bus0 = 5U,
	Bulk0 = 4U,
	I2C = 3U,
	Serial1 = 2U,
	Serial0 = 1U,
	Internal = 0U
}
public enum NCyDeviceStreamingInt : uint
{
	Interface0 = 0U
}
public enum NCyGPIOControlBits : uint
{
	InputsValue = 5U,
	CurrentValue = 4U,
	Write = 3U,
	Broadcast = 2U,
	Clear = 1U,
	Set = 0U
}
public enum NCyGPIOFunction : uint
{
	SelectCC4 = 12U,
	SelectCC3 = 11U,
	SelectCC2 = 10U,
	SelectCC1 = 9U,
	SelectSynchro = 8U,
	SelectOutput3 = 7U,
	SelectOutput2 = 6U,
	SelectOutput1 = 5U,
	SelectOutput0 = 4U,
	SelectInput3 = 3U,
	SelectInput2 = 2U,
	SelectInput1 = 1U,
	SelectInput0 = 0U
}
public enum NCyGPIOLUTParam : uint
{
	GPIOLUTProgram = 8U,
	InputConfig7 = 7U,
	InputConfig6 = 6U,
	InputConfig5 = 5U,
	InputConfig4 = 4U,
	InputConfig3 = 3U,
	InputConfig2 = 2U,
	InputConfig1 = 1U,
	InputConfig0 = 0U
}
public enum NCyPulseGenParam : uint
{
	Frequency = 6U,
	Period = 5U,
	TriggerMode = 4U,
	Periodic = 3U,
	Granularity = 2U,
	Delay = 1U,
	Width = 0U
}
public enum NCyRescalerParam : uint
{
	RescalerSize = 13U,
	BestDivider = 12U,
	BestMultiplier = 11U,
	BestGranularity = 10U,
	TargetFrequency = 9U,
	OutputFrequency = 8U,
	InputFrequency = 7U,
	BackupInput = 6U,
	BackupWindow = 5U,
	BackupEnabled = 4U,
	Input = 3U,
	Divider = 2U,
	Multiplier = 1U,
	Granularity = 0U
}
public enum NCyTimestampParam : uint
{
	CurrentValue = 9U,
	SetValue = 8U,
	Broadcast = 7U,
	CounterSelect = 5U,
	ClearInput = 4U,
	ClearMode = 3U,
	SetInput = 2U,
	SetMode = 1U,
	Granularity = 0U
}
public enum NCyTimestampTrigParam : uint
{
	Arm = 5U,
	Time = 4U,
	CounterSelect = 3U,
	Mask = 2U,
	FIFOEmpty = 1U,
	FIFOFull = 0U
}
/// <summary>
/// An opaque 16-byte native layout with 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
	private long alignment;
}
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct NativeBlock8
{
	private long alignment;
}
namespace RuntimeSupport
{
	/// <summary>
	/// An opaque 8-byte native layout with 8-byte alignment, like LanguageSupport below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[DebugInfoInPDB]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	internal struct ModuleState
	{
		private long alignment;
	}
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct LanguageSupport
	{
		private long alignment;
	}
}
