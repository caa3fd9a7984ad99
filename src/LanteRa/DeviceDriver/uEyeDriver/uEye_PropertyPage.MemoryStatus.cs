using System;
using System.Windows.Forms;

namespace LanteRa.DeviceDriver.uEyeDriver
{
	/// <summary>
	/// Summary description for uEye_PropertyPage.
	/// </summary>
	public partial class uEye_PropertyPage : System.Windows.Forms.Form
	{
		/// <summary>
		/// Carries both the checked and the enabled state, so one callback sets both.
		/// </summary>
		private delegate void SetRunOnceCallback( bool bChecked, bool bEnabled );

	}

    /// <summary>  
    /// CMemoryStatus: structure for memory handling
    /// memory handling memory variables and memory items
    /// </summary>
    public class CMemoryStatus
    {
        public int s32MemId;											// driver internal number of this image memory
        /// <summary>
        /// Every instance allocates 3 bytes of COM task memory on construction, before any handle
        /// is assigned; the block stays allocated until it is passed to Marshal.FreeCoTaskMem.
        /// </summary>
        public System.IntPtr pMemory = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(3);		// 32bit Windows: we only have 32 bit, so Dword is high enough. In 64bit Windows we need a 64 bit value in this case
        public bool bActiveBuffer;			// Flag for Sequence buffer: false = buffer is in chain, true= buffer is currently in use and no sequence is allowed to insert in this buffer
        public bool bLastBuffer;				// Flag for Sequence buffer: true = if this is the last buffer in a sequence, then after giving this buffer back the sequence list is empty
        public bool bLocked;					// TRUE if the buffer is locked
        public bool bFree;					    // TRUE if this is a free buffer
    }
}
