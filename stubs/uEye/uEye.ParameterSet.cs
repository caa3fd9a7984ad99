// Stand-in for the camera and its API (a simulated camera), written from the driver's calls:
// parameter sets of an open camera, saved to and loaded from files ("name=value" lines, one for
// each value the camera keeps) and to / from the camera's EEPROM, a store of its own.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

public partial class uEye
{
	// ---------- parameter sets ----------

	private string DefaultParameterFile()
	{
		return Path.Combine(Path.GetTempPath(), "camera_" + m_camera.strSerial + ".ini");
	}

	private int SaveSettings(string strFile)
	{
		StringBuilder text = new StringBuilder("[Parameters]\r\n");
		lock (m_lock)
		{
			foreach (FieldInfo field in typeof(Settings).GetFields())
			{
				object objValue = field.GetValue(m_settings);
				text.Append(field.Name).Append('=');
				text.Append(objValue is double ? ((double)objValue).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(objValue, CultureInfo.InvariantCulture));
				text.Append("\r\n");
			}
		}
		try { File.WriteAllText(strFile, text.ToString()); }
		catch (IOException) { return (int)IS_ERROR_CODE.IS_FILE_WRITE_OPEN_ERROR; }
		catch (UnauthorizedAccessException) { return (int)IS_ERROR_CODE.IS_FILE_WRITE_OPEN_ERROR; }
		return IS_SUCCESS;
	}

	private int LoadSettings(string strFile)
	{
		string[] astrLines;
		try { astrLines = File.ReadAllLines(strFile); }
		catch (IOException) { return (int)IS_ERROR_CODE.IS_FILE_READ_OPEN_ERROR; }
		catch (UnauthorizedAccessException) { return (int)IS_ERROR_CODE.IS_FILE_READ_OPEN_ERROR; }
		lock (m_lock)
		{
			Settings loaded = m_settings.Copy();
			foreach (string strLine in astrLines)
			{
				int s32Equals = strLine.IndexOf('=');
				FieldInfo field = s32Equals < 0 ? null : typeof(Settings).GetField(strLine.Substring(0, s32Equals).Trim());
				if (field == null)
					continue;
				try { field.SetValue(loaded, Convert.ChangeType(strLine.Substring(s32Equals + 1).Trim(), field.FieldType, CultureInfo.InvariantCulture)); }
				catch (FormatException) { return INVALID; }
				catch (OverflowException) { return INVALID; }
			}
			UseSettings(loaded);
		}
		return IS_SUCCESS;
	}

	/// <summary>Takes a whole parameter set; the AOI and timing are fitted to the camera.</summary>
	private void UseSettings(Settings settings)
	{
		m_settings = settings;
		if (!IsFactorModeSupported(settings.s32Binning))
			settings.s32Binning = 0;
		if (!IsFactorModeSupported(settings.s32Subsampling))
			settings.s32Subsampling = 0;
		FitAoi(ScaleX(), ScaleY());
	}

	/// <summary>pParam: the file name (wide characters) or 0 for the camera's default file.</summary>
	public int ParameterSet(uint u32Command, IntPtr pParam, uint u32Size)
	{
		if (m_camera == null)
			return NO_SUCCESS;
		string strFile = pParam == IntPtr.Zero ? DefaultParameterFile() : Marshal.PtrToStringUni(pParam);
		switch ((IS_PARAMETERSET_CMD)u32Command)
		{
			case IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_SAVE_FILE: return SaveSettings(strFile);
			case IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_LOAD_FILE: return LoadSettings(strFile);
			case IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_SAVE_EEPROM:
				lock (m_lock)
					lock (s_eeprom)
						s_eeprom[m_camera.strSerial] = m_settings.Copy();
				return IS_SUCCESS;
			case IS_PARAMETERSET_CMD.IS_PARAMETERSET_CMD_LOAD_EEPROM:
				lock (m_lock)
				{
					Settings stored;
					lock (s_eeprom)
						if (!s_eeprom.TryGetValue(m_camera.strSerial, out stored))
							return NO_SUCCESS;
					UseSettings(stored.Copy());
				}
				return IS_SUCCESS;
		}
		return INVALID;
	}

	/// <summary>The file name given as ASCII bytes; none names the camera's default file.</summary>
	private string FileName(byte[] abyFile)
	{
		string strFile = abyFile == null ? "" : Encoding.ASCII.GetString(abyFile).TrimEnd('\0');
		return strFile.Length == 0 ? DefaultParameterFile() : strFile;
	}

	public int SaveParameters(byte[] abyFile)
	{
		return m_camera == null ? NO_SUCCESS : SaveSettings(FileName(abyFile));
	}

	public int LoadParameters(byte[] abyFile)
	{
		return m_camera == null ? NO_SUCCESS : LoadSettings(FileName(abyFile));
	}
}
