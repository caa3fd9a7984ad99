using uEye = MelleVan.IDS.uEye.NET;

namespace LanteRa.DeviceDriver.SimpleExample.Low_Level_Classes
{
    /// <summary>
    /// The int fields hold the mode codes listed in the comments, but nothing in this class limits
    /// them to those codes. Any int from the XML is kept.
    /// </summary>
    public class CImageFormat
    {

        /// <summary>
        /// With no matching XML element this stays null.
        /// </summary>
        public string sFormatName;  // die Bildauflösung wird schon in uEyeParameterEdit.PaintParameterLimitableProperty("cbResolution") gesetzt
        
        // uEye Bildformat für Freerun, Aquisition, Snap.
        public int s32Pixelformat;  //1 Bild  mit Matrixchip,    2 Bild  nur Zeilenchip
        //                           IS_SET_CM_Y8                IS_SET_CM_RGBY8
        //                           IS_SET_CM_RGB8              IS_SET_CM_BGR8
        //                           IS_SET_CM_BAYER             IS_SET_CM_BAYER_PAL
        //                           IS_SET_CM_UYVY              IS_SET_CM_BGR10
        
        public int s32Imageformat;  //1 Bild  mit Matrixchip,      2 Bild  nur Zeilenchip
        //                           IMG_NORMAL                    IMG_MIRROR_VERTI
        //                           IMG_MIRROR_HORZ               IMG_MIRROR_HORZ_VERTI
        //                           IMG_R90                     

        public int s32ColorMode;    // IsColorMonoCamera() == 0  -> IS_COLORMODE_MONOCHROME   
                                    // IsColorMonoCamera() == 1  -> IS_COLORMODE_BAYER        


        public int s32FormatID;     // uEye Bildformat ID
    }
}
