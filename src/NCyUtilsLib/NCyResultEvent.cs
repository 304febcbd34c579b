using System;
using System.Runtime.InteropServices;


namespace NCyUtilsLib
{
	/** @ingroup CyResult
	 *  @class	NCyResultEvent
	 *  @brief	Utility class to create a synchronous event.
	 *
	 *	You can rely on this class to create a synchronous result.
	 *	This is a wrapper to the [CyResultEvent](@ref CyResultEvent) class.
	 */

	public partial class NCyResultEvent : IDisposable
	{

		unsafe CyResultEvent* ptr;

		private bool mDeletePointer;

		/// <summary>
		/// Wraps an event owned elsewhere; mDeletePointer false marks it as not to be freed here.
		/// </summary>
		unsafe public NCyResultEvent(CyResultEvent* src)
		{
			mDeletePointer = false;
			ptr = src;
		}

		unsafe public NCyResultEvent([MarshalAs(UnmanagedType.U1)] bool aManualReset)
		{
			mDeletePointer = true;
			// Twenty bytes are reserved natively and the event is built into that block in place.
			CyResultEvent* memory = (CyResultEvent*)NativeMethods.AllocateMemory(20u);
			bool constructed = false;
			try
			{
                if (memory != null)
				{
					// New events start unsignalled in this overload.
					ptr = NativeMethods.ConstructResultEvent(memory, aManualReset, false);
					constructed = true;
				}
				else
				{
					// If allocation fails the wrapper holds a null pointer instead of throwing.
					ptr = null;
					constructed = true;
				}
			}
			finally
			{

				// Memory is freed only when construction threw; otherwise the event owns it.
				if (!constructed)
				{
					NativeMethods.FreeMemory(memory);
				}
			}
		}

		unsafe public NCyResultEvent([MarshalAs(UnmanagedType.U1)] bool aManualReset, [MarshalAs(UnmanagedType.U1)] bool aSignaled)
		{
			mDeletePointer = true;
			CyResultEvent* memory = (CyResultEvent*)NativeMethods.AllocateMemory(20u);
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					ptr = NativeMethods.ConstructResultEvent(memory, aManualReset, aSignaled);
					constructed = true;
				}
				else
				{
					ptr = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.FreeMemory(memory);
				}
			}
		}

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
		    this.Dispose(true);
		    // Suppressing finalization after explicit disposal prevents a second release.
		    GC.SuppressFinalize(this);
		}

		~NCyResultEvent()
		{
		    this.Dispose(false);
		}

		/// <summary>
		/// Destroys and frees the event only when this wrapper built it; ptr is nulled so a second
		/// call does nothing.
		/// </summary>
		unsafe private void DisposeInstance()
		{
		    if (mDeletePointer && ptr != null)
		    {
		        NativeMethods.DestructResultEvent(ptr);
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
