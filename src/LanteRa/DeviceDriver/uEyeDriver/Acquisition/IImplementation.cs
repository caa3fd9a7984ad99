using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// Represents an acquisition implementation, thus it defines the methods
	/// which are called by the base driver without taking into account any
	/// of the specifics
	/// </summary>
	internal interface IImplementation
	{
		/// <summary>
		/// Blocking capture of one image; the result tells whether it succeeded.
		/// </summary>
		bool CommandCamDigitizeSynchronous( uEyeDevice device );

		/// <summary>
		/// The image parameter is typed as object, so the implementation decides which concrete
		/// image types it accepts.
		/// </summary>
		bool CommandCamGetImageFrame( uEyeDevice device, object image );

		/// <summary>
		/// Starts an asynchronous capture; follow with state polling and then complete or abort.
		/// </summary>
		void CommandCamBeginDigitizeAsynchronous( uEyeDevice device );

		/// <summary>
		/// Polled between begin and complete to learn whether the asynchronous transfer has
		/// finished.
		/// </summary>
		NcCameraDeviceDigitizeAsynchronousStateInfo GetCamDigitizeAsynchronousState( uEyeDevice device );

		void CommandCamCompleteDigitizeAsynchronous( uEyeDevice device );

		/// <summary>
		/// Ends a running asynchronous capture without completing it.
		/// </summary>
		void CommandCamAbortDigitizeAsynchronous( uEyeDevice device );
	}
}
