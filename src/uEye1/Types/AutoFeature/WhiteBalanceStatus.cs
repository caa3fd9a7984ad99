/*
 * Holds white balance controller status for each color channel, plus a controller value.
 * WhitebalanceChannelStatus carries one channel's value, error and ControllerStatusMode.
 * WhitebalanceStatus holds three of these, for red, green and blue.
 */
using System;
using uEye1.Defines.Whitebalance;

namespace uEye1.Types.AutoFeature
{
	public struct WhitebalanceChannelStatus
	{
		private Int32 m_s32Value;
		private Int32 m_s32Error;
		private ControllerStatusMode m_CtrlStatusMode;

		public Int32 Value
		{
			get
			{
				return m_s32Value;
			}
			set
			{
				m_s32Value = (Int32)value;
			}
		}

		public Int32 Error
		{
			get
			{
				return m_s32Error;
			}
			set
			{
				m_s32Error = (Int32)value;
			}
		}

		public ControllerStatusMode Status
		{
			get
			{
				return m_CtrlStatusMode;
			}
			set
			{
				m_CtrlStatusMode = (ControllerStatusMode)value;
			}
		}
	}

	/// <summary>
	/// In a default instance, Controller is zero and each channel has its default value.
	/// </summary>
	public struct WhitebalanceStatus
	{
		private WhitebalanceChannelStatus m_RedChannel;
		private WhitebalanceChannelStatus m_GreenChannel;
		private WhitebalanceChannelStatus m_BlueChannel;
		private Int32 m_s32Controller;

		/// <summary>
		/// Returns a copy, so a channel changes only when a modified value is assigned back through
		/// this setter.
		/// </summary>
		public WhitebalanceChannelStatus RedChannel
		{
			get
			{
				return m_RedChannel;
			}
			set
			{
				m_RedChannel = value;
			}
		}

		public WhitebalanceChannelStatus GreenChannel
		{
			get
			{
				return m_GreenChannel;
			}
			set
			{
				m_GreenChannel = value;
			}
		}

		public WhitebalanceChannelStatus BlueChannel
		{
			get
			{
				return m_BlueChannel;
			}
			set
			{
				m_BlueChannel = value;
			}
		}

		public Int32 Controller
		{
			get
			{
				return m_s32Controller;
			}
			set
			{
				// Casting an Int32 to Int32 leaves the value as it is.
				m_s32Controller = (Int32)value;
			}
		}
	}
}
