using System;
using System.Runtime.InteropServices;

namespace NCyUtilsLib
{
	/** @cond UNDOC_ENUMS */

	public enum NCyResult : uint
	{
		/// <summary>
		/// Values mirror the native result codes one to one, so existing numbers must not be
		/// renumbered or reused.
		/// </summary>
		OK = 0,
		Aborted = 1,
		ArgumentTooLong = 2,
		BadAddress = 3,
		BufferTooSmall = 4, 
		CannotCreateEvent = 5, 
		CannotOpenFile = 6, 
		CannotSetEvent = 7, 
		ConstructorFailed = 8, 
		CorruptedFile = 9, 
		D3DError = 10, 
		DDError = 11,
		DeviceError = 12, 
		DeviceReset = 13, 
		DriverError = 14,
		EmptySequence = 15, 
		FileError = 16, 
		InternalError = 17, 
		InvalidArgument = 18, 
		NetworkError = 19, 
		NoAvailableData = 20,
		NoMoreItem = 21,
		NoSelectedItem = 22, 
		NotConnected = 23, 
		NotEnoughMemory = 24, 
		NotFound = 25, 
		NotSupported = 26, 
		Overflow = 27, 
		StateError = 28, 
		ThreadError = 29, 
		Timeout = 30, 
		Underflow = 31,
		UnexpectedError = 32, 
		UnexpectedException = 33, 
		UnknownError = 34, 
		UnsupportedConversion = 35,
		OperationPending = 36,
		ImageError = 37,
		CorruptedImage = 38,
		MissingPackets = 39,
		NetworkLinkDown = 40
	};
	/** @endcond */


	/** @ingroup CyResult
	 *  @class	NCyErrorInterface
	 *  @brief	Base class for utils library .net objects.
	 *	
	 *	Use it to manage object lifetime. Just allocatre a new NCy object when you need one and
	 *	dispose it when you've finished using it. Make sure all NCy objects are disposed
	 *	before exiting the application.
	 *
	 *	This base class implements [IDisposable.Dispose](http://msdn.microsoft.com/fr-fr/library/system.idisposable.dispose.aspx)
	 *
	 *  @sa CyErrorInterface
	*/

	public partial class NCyErrorInterface : IDisposable
	{
		unsafe
		protected internal CyErrorInterface* ptr;
		protected bool doNotClean;

/// <summary>
/// The native pointer is not stored here; derived constructors assign it. The flag is set so this
/// base never frees an object it did not create.
/// </summary>
unsafe protected NCyErrorInterface(CyErrorInterface* ptr)
{
			doNotClean = true;
}

/// <summary>
/// True means an explicit Dispose call and routes to DisposeInstance; false means the finalizer
/// path and routes to FinalizeInstance.
/// </summary>
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        DisposeInstance();
    }
    else
    {
        FinalizeInstance();
    }
}

public void Dispose()
{
    // Finalization is suppressed only after cleanup ran, so the native object is not released
    // twice.
    this.Dispose(true);
    GC.SuppressFinalize(this);
}

~NCyErrorInterface()
{
    this.Dispose(false);
}

/// <summary>
/// Destroys and frees ptr only when a derived constructor that built the native object cleared
/// doNotClean; the native destructor is virtual, so this releases any derived object.
/// </summary>
unsafe private void DisposeInstance()
{
    if (!doNotClean && ptr != null)
    {
        NativeMethods.DestructErrorInterface(ptr);
        NativeMethods.FreeMemory(ptr);
        ptr = null;
    }
}

private void FinalizeInstance()
{
    DisposeInstance();
}
	}
}
