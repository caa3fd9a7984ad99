using LanteRa.BaseTypes.DeviceDriver;

namespace LanteRa.DeviceDriver.uEyeDriver.Acquisition
{
	/// <summary>
	/// Holds the current acquisition implementation and hands every acquisition call of the
	/// driver to it
	/// </summary>
	internal class AcquisitionManager
	{
		private AcquisitionImplementation m_AcqImplementation;
		private IImplementation m_Implementation;

		public AcquisitionManager()
		{
			// Starts with Default: the comments keep Deprecated for those who want the old implementation.
			SetAcqImplementation( AcquisitionImplementation.Default );
		}

		public AcquisitionImplementation GetAcqImplementation()
		{
			return m_AcqImplementation;
		}

		/// <summary>
		/// Switches to the given implementation; the next acquisition call goes to it.
		/// </summary>
		public void SetAcqImplementation( AcquisitionImplementation acqImplementation )
		{
			m_AcqImplementation = acqImplementation;
			if ( acqImplementation == AcquisitionImplementation.Deprecated )
				m_Implementation = new DeprecatedImplementation();
			else
				m_Implementation = new DefaultImplementation();
		}

		public bool CommandCamDigitizeSynchronous( uEyeDevice device )
		{
			return m_Implementation.CommandCamDigitizeSynchronous( device );
		}

		public bool CommandCamGetImageFrame( uEyeDevice device, object image )
		{
			return m_Implementation.CommandCamGetImageFrame( device, image );
		}

		public void CommandCamBeginDigitizeAsynchronous( uEyeDevice device )
		{
			m_Implementation.CommandCamBeginDigitizeAsynchronous( device );
		}

		public NcCameraDeviceDigitizeAsynchronousStateInfo GetCamDigitizeAsynchronousState( uEyeDevice device )
		{
			return m_Implementation.GetCamDigitizeAsynchronousState( device );
		}

		public void CommandCamCompleteDigitizeAsynchronous( uEyeDevice device )
		{
			m_Implementation.CommandCamCompleteDigitizeAsynchronous( device );
		}

		public void CommandCamAbortDigitizeAsynchronous( uEyeDevice device )
		{
			m_Implementation.CommandCamAbortDigitizeAsynchronous( device );
		}

		/// <summary>
		/// Maps the state of the asynchronous acquisition onto the host's state.
		/// </summary>
		internal static NcCameraDeviceDigitizeAsynchronousStateInfo ToStateInfo( AsyncStatus status )
		{
			switch ( status )
			{
				case AsyncStatus.IMAGE_DATA_IS_VALID: return NcCameraDeviceDigitizeAsynchronousStateInfo.IMAGE_DATA_IS_VALID;
				case AsyncStatus.PENDING: return NcCameraDeviceDigitizeAsynchronousStateInfo.PENDING;
				case AsyncStatus.IDLE: return NcCameraDeviceDigitizeAsynchronousStateInfo.IDLE;
				default: return NcCameraDeviceDigitizeAsynchronousStateInfo.INVALID;
			}
		}
	}
}
