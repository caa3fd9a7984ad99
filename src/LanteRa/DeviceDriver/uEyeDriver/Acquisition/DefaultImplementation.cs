using System.Collections.Generic;
using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// The blocking (single threaded) implementation for cameras in free run: an asynchronous
	/// capture is digitized at once on begin, so its state is known without waiting
	/// </summary>
	internal class DefaultImplementation : IImplementation
	{
		/// <summary>
		/// The state of each device's asynchronous capture; a device without one is idle.
		/// </summary>
		private readonly Dictionary<uEyeDevice, AsyncStatus> m_States = new Dictionary<uEyeDevice, AsyncStatus>();

		public bool CommandCamDigitizeSynchronous( uEyeDevice device )
		{
			return device.DigitizeSynchronous() == 0;
		}

		/// <summary>
		/// Accepts the host's byte[] buffer only; any other type throws InvalidCastException.
		/// </summary>
		public bool CommandCamGetImageFrame( uEyeDevice device, object image )
		{
			device.GetImageFrame( (byte[])image );
			return true;
		}

		public void CommandCamBeginDigitizeAsynchronous( uEyeDevice device )
		{
			m_States[device] = device.DigitizeSynchronous() == 0 ? AsyncStatus.IMAGE_DATA_IS_VALID : AsyncStatus.INVALID;
		}

		public NcCameraDeviceDigitizeAsynchronousStateInfo GetCamDigitizeAsynchronousState( uEyeDevice device )
		{
			AsyncStatus status;
			return AcquisitionManager.ToStateInfo( m_States.TryGetValue( device, out status ) ? status : AsyncStatus.IDLE );
		}

		public void CommandCamCompleteDigitizeAsynchronous( uEyeDevice device )
		{
			m_States.Remove( device );
		}

		/// <summary>
		/// The blocking capture has already ended; its image counts as aborted.
		/// </summary>
		public void CommandCamAbortDigitizeAsynchronous( uEyeDevice device )
		{
			if ( m_States.ContainsKey( device ) )
				m_States[device] = AsyncStatus.INVALID;
		}
	}
}
