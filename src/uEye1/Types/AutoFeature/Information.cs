/*
 * Bundles auto feature information: the ability flags, the shutter and gain photometry modes, the
 * anti flicker mode, the sensor white balance mode, and the brightness and white balance statuses.
 * Each property only reads or writes its private field, with no checks.
 */
using uEye1.Defines;
using uEye1.Defines.Whitebalance;

namespace uEye1.Types.AutoFeature
{
	public struct Information
	{
		private AutoAbilityMode m_AutoAbilityMode;
		private ShutterPhotomMode m_AShutterPhotomCapsMode;
		private GainPhotomMode m_AGainPhotomCapsMode;
		private AntiFlickerMode m_AAntiFlickerMode;
		private WhiteBalanceMode m_SensorWBMode;
		private BrightStatus m_brightStatus;
		private WhitebalanceStatus m_whitebalanceStatus;

		public AutoAbilityMode AutoAbility
		{
			get
			{
				return m_AutoAbilityMode;
			}
			set
			{
				m_AutoAbilityMode = (AutoAbilityMode)value;
			}
		}

		public ShutterPhotomMode AShutterPhotomMode
		{
			get
			{
				return m_AShutterPhotomCapsMode;
			}
			set
			{
				m_AShutterPhotomCapsMode = (ShutterPhotomMode)value;
			}
		}

		public GainPhotomMode AGainPhotomMode
		{
			get
			{
				return m_AGainPhotomCapsMode;
			}
			set
			{
				m_AGainPhotomCapsMode = (GainPhotomMode)value;
			}
		}

		public AntiFlickerMode AAntiFlickerMode
		{
			get
			{
				return m_AAntiFlickerMode;
			}
			set
			{
				m_AAntiFlickerMode = (AntiFlickerMode)value;
			}
		}

		public WhiteBalanceMode SensorWhitebalanceMode
		{
			get
			{
				return m_SensorWBMode;
			}
			set
			{
				m_SensorWBMode = value;
			}
		}

		/// <summary>
		/// Returns a copy of the struct, so to change one of its fields, read it, modify it and
		/// assign it back.
		/// </summary>
		public BrightStatus BrightStatus
		{
			get
			{
				return m_brightStatus;
			}
			set
			{
				m_brightStatus = value;
			}
		}

		/// <summary>
		/// Same as BrightStatus: a nested change only takes effect once the whole value is assigned
		/// back here.
		/// </summary>
		public WhitebalanceStatus WhitebalanceStatus
		{
			get
			{
				return m_whitebalanceStatus;
			}
			set
			{
				m_whitebalanceStatus = value;
			}
		}
	}
}
