/*
 * Public fields record one buffer's pointer, id and status flags.
 */
using System;

namespace LanteRa.DeviceDriver.SimpleExample
{
    public class CMemoryStatus
    {
        /// <summary>
        /// Each instance allocates three unmanaged COM task-memory bytes, which garbage collection
        /// does not free.
        /// </summary>
        public IntPtr pMemory = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(3);
        public Int32 s32MemId = 0;
        public Boolean bActiveBuffer = false;
        public Boolean bLastBuffer = false;
        public Boolean bLocked = false;
        public Boolean bFree = false;
    }

} // namespace
