using System.Runtime.InteropServices;


namespace NCyUtilsLib
{
	/** @ingroup CyUtils
	 *  @ingroup CyResult
	 *  @class	NCyXMLDocument
	 *  @brief	.NET object which manages an xml document.
	 *
	 *	Use this object to load or save an xml document.
	 *
	 *	This class is a wrapper to the C++ [CyXMLDocument](@ref CyXMLDocument) class.
	*/
	public class NCyXMLDocument : NCyErrorInterface
	{
		/// <summary>
		/// Builds the native document for aFileName; clearing doNotClean lets the base destroy and
		/// free it.
		/// </summary>
		unsafe public NCyXMLDocument(string aFileName)
			: base(null)
		{
			// The native document takes 24 bytes, its declared size.
			CyXMLDocument* memory = (CyXMLDocument*)NativeMethods.AllocateMemory(24u);
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					fixed (char* lName = aFileName)
					{
						ptr = (CyErrorInterface*)NativeMethods.ConstructXMLDocument(memory, lName);
					}
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.FreeMemory(memory);
				}
			}
			doNotClean = false;
		}

		unsafe public NCyResult LoadDocument()
		{
			// The native code is cast straight to NCyResult, so both sides must share the
			// numbering.
			return (NCyResult)NativeMethods.LoadDocument((CyXMLDocument*)ptr);
		}

		unsafe public NCyResult WriteToFile()
		{
			return (NCyResult)NativeMethods.WriteToFile((CyXMLDocument*)ptr);
		}
		
unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		    // The empty try still makes base disposal run in finally; add any XML-specific cleanup
		    // inside it.
		    if (disposing)
		    {
		        try
		        {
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
		        }
		        finally
		        {
		            base.Dispose(false);
		        }
		    }
		}
	}
}
