// Stand-in for the host vision application's device driver types (LanteRa.BaseTypes.DeviceDriver).
// The host application is not part of this project; these are the members the driver names, written
// from its callers, so that the driver builds and a small host program can load it.
using System;

namespace LanteRa.BaseTypes.DeviceDriver
{
    /// <summary>Marks the class whose CreateInstance() the host calls to get the driver.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NcDeviceDriverFactoryAttribute : Attribute
    {
    }

    /// <summary>What the host calls on a loaded driver.</summary>
    public interface INcDeviceDriver
    {
        bool ControlDriver(NcDeviceDriverControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
        bool GetDeviceCount(out int deviceCount);
        bool GetDeviceInfo(int index, out string alias, out string deviceName, out string serialNumber);
        bool OpenDevice(string alias, out int tempDeviceId);
        bool CloseDevice(int tempDeviceId);
        bool ControlDevice(int tempDeviceId, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
        bool ControlSubDevice(int tempDeviceId, int subDeviceIndex, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
        bool GetLastError(out NcDeviceDriverError lastError, out string errorMessage);
        bool ShowDevicePropertyDialog(int tempDeviceId, int subDeviceIndex, out bool isDialogCancelled);
        bool ShowDeviceTestDialog(int tempDeviceId, int subDeviceIndex);
        void ShowDriverAboutDialog();
    }

    /// <summary>The host's event log, handed in with ncdcSetLibraryEventLogAccess.</summary>
    public interface INcDeviceEventLogAccess
    {
        void AddDebugMessage(object sender, string message);
        void AddWarning(object sender, string message);
    }

    /// <summary>The host's plug-and-play listener, handed in with ncdcSetPnPEventNotification.</summary>
    public interface INcDevicePnPNotifications
    {
        void PnPEventInProgress(object sender, string eventHint, string[] affectedDevicesAlias);
        void PnPEventProcessed(object sender, NcDeviceDriverPnPEventIdentifier identifier, string deviceAlias);
    }

    public enum NcDeviceDriverError
    {
        ncDrvSuccessful,
        ncDrvError,
        ncDrvNotCompatible,
        ncDrvNotImplemented,
        ncDrvWrongObjectType,
        ncDrvDeviceOpenFailed,
        ncDrvDeviceCloseFailed,
        ncDrvDeviceNotAvailable,
        NcDeviceDriverError_Unknown
    }

    public enum NcDeviceDriverControlSelectionCodeInfo
    {
        ncdcGetDriverVersion,
        ncdcGetDriverLogo,
        ncdcGetDriverBillboard,
        ncdcGetDriverHelpfileName,
        ncdcSetLibraryEventLogAccess,
        ncdcSetPnPEventNotification,
        ncdcGetFileFilterIndex,
        ncdcGetFileFilter,
        ncdcGetFileFilterDefaultExt,
        ncdcGetDriverAboutDialogSupport,
        ncdcSetMessageNotification,
        ncdcGetDeviceSubDevicesThroughDeviceDriver
    }

    public enum NcDeviceControlSelectionCodeInfo
    {
        ncdcConvertDeviceImageData,
        ncdcGetDefaultSettingsXmlDocumentString,
        ncdcSetCameraParameter,
        ncdcSetSimulationParameters,
        ncdcGetFormatData,
        ncdcGetFormatColor,
        ncdcGetFrameSizeX,
        ncdcGetFrameSizeY,
        ncdcGetScanType,
        ncdcGetBusYpe,
        ncdcGetAvailableBufferCount,
        ncdcSetDefectPixelJsonDocumentString,
        ncdcGetDefectPixelsSupport,
        ncdcDigitizeSynchronous,
        ncdcGetImageFrame,
        ncdcBeginDigitizeAsynchronous,
        ncdcGetDigitizeAsynchronousState,
        ncdcCompleteDigitizeAsynchronous,
        ncdcAbortDigitizeAsynchronous,
        ncdcExportSettingsAsFile,
        ncdcImportSettingsFromFile,
        ncdcGetDevicePropertyList,
        ncdcGetDevicePropertyType,
        ncdcGetDevicePropertyCurrentValue,
        ncdcGetDevicePropertyUpperLimit,
        ncdcGetDevicePropertyLowerLimit,
        ncdcGetDevicePropertyItemList,
        ncdcSetDevicePropertyValue,
        ncdcGetDeviceActionList,
        ncdcExecuteDeviceAction,
        ncdcGetDefectPixelImageProcessingTime,
        ExecutedAutomatically
    }

    public enum NcDevicePropertyTypeInfo
    {
        ncdcProperty_Bool,
        ncdcProperty_Values,
        ncdcProperty_Interval,
        ncdcProperty_List
    }

    public enum NcDeviceDriverPnPEventIdentifier
    {
        ncdNone,
        ncdAdd,
        ncdRemove
    }

    public enum NcCameraDeviceDigitizeAsynchronousStateInfo
    {
        IMAGE_DATA_IS_VALID,
        PENDING,
        IDLE,
        INVALID
    }

    public enum NcCameraAcquisitionModeInfo
    {
        Unknown,
        SingleFrameCapture,
        ContinuousCapture
    }

    public enum NcCameraDeviceBusTypeInfo
    {
        Misc
    }

    public enum NcCameraDeviceColorTypeInfo
    {
        Unknown,
        Monochrome,
        Color
    }

    public enum NcCameraDevicePixelDataTypeInfo
    {
        BitDepth08
    }

    public enum NcCameraDeviceScanTypeInfo
    {
        Misc
    }
}
