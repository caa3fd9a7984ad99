/*
 * Holds four Int32 values of a brightness controller status. Each property reads or writes its own
 * private field with no checks.
 */
using System;

namespace uEye1.Types.AutoFeature
{
	/// <summary>
	/// As a struct, a copy is independent, so changing a copy leaves the original unchanged.
	/// </summary>
	public struct BrightStatus
	{
		private Int32 m_s32Value;
		private Int32 m_s32Error;
		private Int32 m_s32Controller;
		private Int32 m_s32CtrlStatus;

		public Int32 Value
		{
			get
			{
				return m_s32Value;
			}
			set
			{
				m_s32Value = value;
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
				m_s32Error = value;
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
				m_s32Controller = value;
			}
		}

		public Int32 CtrlStatus
		{
			get
			{
				return m_s32CtrlStatus;
			}
			set
			{
				m_s32CtrlStatus = value;
			}
		}
	}
}
