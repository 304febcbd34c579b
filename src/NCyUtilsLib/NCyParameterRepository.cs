/*
 * Wraps a native parameter repository in a disposable .NET object and declares the parameter
 * kinds, callback kinds, attribute flags and callback delegate used with it. Disposal runs this
 * class's cleanup first and the base cleanup after it in a finally block, so the base runs even if
 * native destruction throws.
 */
using System;
using System.Runtime.InteropServices;

namespace NCyUtilsLib
{
	/** @cond UNDOC_ENUMS */

	public enum NCyParameter : uint
	{
		String = 0,
		Int = 1,
		Double = 2,
		Bool = 3,
		Enum = 4,
		Invalid = 13,
	}

	public enum NCyParameterCallbackTypes : uint
	{
		Set = 0,
		Get = 1,
		Changed = 2,
		Qty = 3,
	}
	/** @endcond */


	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate NCyResult NCyParameterCallback(uint aCallBackID, uint aParameterIndex, uint aParameterID, IntPtr aParameterName, IntPtr aContext, int aTest, System.IntPtr aValueS, Int64 aValueI, double aValueD);

	/// <summary>
	/// Each member is a distinct bit, so attributes combine with bitwise OR; for example ReadOnly |
	/// Persistent is 9.
	/// </summary>
	[Flags]
	public enum NCyParameterAttr : uint
	{
		ReadOnly = 1,
		Hidden = 2,
		Volatile = 4,
		Persistent = 8,

		Vital = 16,
		Advanced = 32,
		RestartRequired = 64,
		MultiLine = 128,
		Hexadecimal = 512,
		Helper = 256
	}

	[StructLayout(LayoutKind.Sequential)]
	class ParameterCallbackWrapper
	{
		public NCyUtilsLib.NCyParameterCallback callback;
	}

    public partial class NCyParameterRepository : NCyErrorInterface
    {
        private bool mDeletePointer;

        unsafe protected NCyParameterRepository(CyParameterRepository* ptr)
            : base( (CyErrorInterface*)ptr )
	{
		bool stored = false;
		try
		{
			// The base constructor does not keep the pointer, so it is stored here.
			this.ptr = (CyErrorInterface*)ptr;
			stored = true;
		}
		finally
		{
			if (!stored)
			{
				base.Dispose(true);
			}
		}
    }

	unsafe private void DisposeInstance()
	{
		// Only destroys and frees when mDeletePointer is set; nulling ptr makes a second call do
		// nothing.
		if (mDeletePointer && ptr != null)
		{
			NativeMethods.DestructParameterRepository((CyParameterRepository*)ptr);
			NativeMethods.FreeMemory(ptr);
			ptr = null;
		}
	}

	private void FinalizeInstance()
	{
		DisposeInstance();
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeInstance();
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
				FinalizeInstance();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
    };

}
