/*
 * Turns device-driver failures into exceptions and holds the shared helper that raises them.
 * Native calls pass their integer return code to THROW_IF_ERROR, which throws uEyeAPIException for
 * anything but zero, while driver-level failures carry an NcDeviceDriverError in uEyeNCException.
 */
using System;
using LanteRa.BaseTypes.DeviceDriver;

namespace uEyeDeviceDriverUtils
{
    #region Exceptions

    class uEyeNCException : Exception
    {
        NcDeviceDriverError m_Error;
        public NcDeviceDriverError Error
        {
            get { return m_Error; }
            set { m_Error = value; }
        }

        public uEyeNCException()
            : base(NcDeviceDriverError.NcDeviceDriverError_Unknown.ToString())
        {
            m_Error = NcDeviceDriverError.NcDeviceDriverError_Unknown;

        }

        /// <summary>
        /// The error's enum name is appended to the message after a space, and the message without
        /// it is passed to DebugWriteLine.
        /// </summary>
        public uEyeNCException(NcDeviceDriverError error, string message)
            : base(message + " " + error.ToString())
        {
            Utils.DebugWriteLine(message);
            m_Error = error;
        }
    }

    internal class uEyeAPIException : Exception
    {
        /// <summary>
        /// The message is built as msg, a colon and the code, so msg "Init" with code 3 reads
        /// "Init: 3".
        /// </summary>
        public uEyeAPIException(int code, string msg)
            : base(msg + ": " + code)
        {
        }
    }

    internal class UnknownTypeException : Exception
    {
        public UnknownTypeException() : base() { }
    }

    internal class IndexErrorException : Exception
    {
        public IndexErrorException() : base() { }
    }

    #endregion

    /// <summary>
    /// Indexes of a three-value range as the camera returns it: minimum, maximum, increment.
    /// </summary>
    public enum RANGE
    {
        MIN = 0,
        MAX = 1,
        INC = 2
    }

    public static class Utils
    {
        /// <summary>
        /// Zero counts as success, and any other value, negative or positive, throws. Because msg
        /// is empty, the text is just ": " and the code, e.g. ": -1".
        /// </summary>
        public static void THROW_IF_ERROR(int nRet)
        {
            if (nRet != 0)
                throw new uEyeAPIException(nRet, "");
        }

        public static void DebugWriteLine(string message)
        {
        }
    }
}
