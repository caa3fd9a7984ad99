/*
 * Bit flags for face detection: whether it is supported, which search settings apply, and which
 * result fields and overlay items are reported.
 */
using System;

namespace uEye1.Defines
{
    // Face Detection modes
    [Flags]
    public enum FaceDetectionMode
    {
        /// <summary>
        /// Zero, so a value with no flag set prints as Invalid.
        /// </summary>
        Invalid = 0,
        Supported = 0x01,

        SearchAngle = 0x02,
        SearchAoi = 0x04,

        InfoPosX = 0x10,
        InfoPosY = 0x20,
        InfoWidth = 0x40,
        InfoHeight = 0x80,
        InfoAngle = 0x100,
        InfoPosture = 0x200,
        InfoFaceNumber = 0x400,

        InfoOverlay = 0x0800,
        InfoNumberOverlay = 0x1000,
        InfoOverlayLineWidth = 0x2000
    }
}
