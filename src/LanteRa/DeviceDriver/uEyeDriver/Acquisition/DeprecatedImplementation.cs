using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// The old implementation: the device's own acquisition (the kernel32 frame event and the
	/// image sequence), driven as the earlier version of the driver did
	/// </summary>
	internal class DeprecatedImplementation : IImplementation
	{
		public bool CommandCamDigitizeSynchronous( uEyeDevice device )
		{
			return device.DigitizeSynchronous() == 0;
		}

		public bool CommandCamGetImageFrame( uEyeDevice device, object image )
		{
			device.GetImageFrame( image );
			return true;
		}

		public void CommandCamBeginDigitizeAsynchronous( uEyeDevice device )
		{
			device.BeginDigitizeAsynchronous();
		}

		/// <summary>
		/// Waits for the next frame of the running capture, as the device's AsynchronousState does.
		/// </summary>
		public NcCameraDeviceDigitizeAsynchronousStateInfo GetCamDigitizeAsynchronousState( uEyeDevice device )
		{
			return AcquisitionManager.ToStateInfo( (AsyncStatus)device.AsynchronousState() );
		}

		public void CommandCamCompleteDigitizeAsynchronous( uEyeDevice device )
		{
			device.CompleteDigitizeAsynchronous();
		}

		public void CommandCamAbortDigitizeAsynchronous( uEyeDevice device )
		{
			device.StopVideo();
		}
	}
}
