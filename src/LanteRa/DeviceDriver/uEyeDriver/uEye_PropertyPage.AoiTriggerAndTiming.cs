/*
 * Applies this property page's binning, area-of-interest, trigger, timeout, pixel-clock,
 * frame-rate, exposure and hot-pixel settings by sending them to the camera object from
 * m_device.Get_uEyeObject(). Many handlers read a slider or numeric box, clamp it with CheckRange,
 * write the partner control and send the value. On success they copy it into m_CameraParameters,
 * and on failure they add a line to listBoxErrorState. Driver results share the m_s32Ret field, so
 * a later branch can test a code left by an earlier call. Changes to the image size stop the
 * preview, reallocate image memory and restart it, in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanteRa.DeviceDriver.uEyeDriver.Properties;
using uEyeDeviceDriverUtils;

namespace LanteRa.DeviceDriver.uEyeDriver
{
	/// <summary>
	/// Beschreibung für uEye_PropertyPage.
	/// </summary>
	public partial class uEye_PropertyPage : System.Windows.Forms.Form
	{
		#region Binning

		/// <summary>
		/// Acts only on a user-driven change: m_bInitialize blocks it while the page fills its
		/// controls, and m_bVertikalBinningClicked is a one-shot flag that this method clears. It
		/// resets subsampling to 1x, records the current binning and maps the combo text to a new
		/// factor. BinningAOISettings then derives DefRect from OldRect, and DefRect is sent
		/// through pDef_Rect. The horizontal combo is mirrored only when both new factors match. An
		/// AOI error is logged, but the sliders and preview are still refreshed.
		/// </summary>
		private unsafe void Vertikal_Binning_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bInitialize == true)
				return;

			if (m_bVertikalBinningClicked == false)
				return;

			m_bVertikalBinningClicked = false;

			// ST Variablen auf Defaultwerte setzen
			uEye.IS_RECT OldRect = new uEye.IS_RECT();
			// OldRect and DefRect are stack locals, so taking their addresses needs no pinning,
			// and the pointers are valid only inside this method. BinningAOISettings receives
			// DefRect by ref, so whatever it writes there is what the later AOI call reads through
			// pDef_Rect.
			uEye.IS_RECT DefRect = new uEye.IS_RECT();

			// Pointer zu den Structs ermitteln
			IntPtr pDef_Rect = (IntPtr)(&DefRect);
			// Pointer zu den Structs ermitteln
			IntPtr pOld_Rect = (IntPtr)(&OldRect);
			// Subsampling auf 0 setzen
			m_s32SubSampHoriz = 0;
			// Both subsampling mode values are zeroed and every current and new subsampling factor
			// is set to 1, so the combined value sent below is 0 | 0 = 0.
			m_CameraParameters.Size.s32Subsampling_Horizontal = 1;
			m_s32SubSampVert = 0;
			m_CameraParameters.Size.s32Subsampling_Vertikal = 1;
			m_s32HorizontalSubsamplingCurrentFactor = 1;
			m_s32HorizontalSubsamplingNewFactor = 1;
			m_s32VertikalSubsamplingCurrentFactor = 1;
			m_s32VertikalSubsamplingNewFactor = 1;
			m_s32Ret = m_device.Get_uEyeObject().SetSubSampling(m_s32SubSampHoriz | m_s32SubSampVert);
			// Combobox updaten falls vorher was anderes eingestellt war.
			ComboHorizontalSubsampling.Text = "1x";
			ComboVertikalSubsampling.Text = "1x";

			// StandardAOI holen für festlegen der min/max einstellmöglichkeiten
			m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pOld_Rect, (uint)sizeof(uEye.IS_RECT));

			// Check for empty variables due to the possiblity of removing tge cameras
			if (m_s32IncSizeY == 0)
				m_s32IncSizeY = 1;
			if (m_s32IncPosY == 0)
				m_s32IncPosY = 1;

			// Ausgangsbinning merken
			m_s32HorizontalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_HORIZONTAL);
			// Ausgangsbinning merken
			m_s32VertikalBinningCurrentFactor = m_device.Get_uEyeObject().SetBinning((int)uEye.IS_GET_CMD.IS_GET_BINNING_FACTOR_VERTICAL);

			// Einstellungen filtern
			if (String.Compare(ComboVerticalBinning.Text, "1x") == 0)
			{
				// Each recognised text sets the new vertical factor, a separate mode value in
				// m_s32BinningVert, and the stored parameter. The mode value is not the factor
				// itself: "3x" gives factor 3 with mode value 16. Text that matches no branch,
				// such as "7x", leaves the previous new factor and mode value in place.
				m_s32VertikalBinningNewFactor = 1;
				m_s32BinningVert = 0;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "2x") == 0)
			{
				m_s32VertikalBinningNewFactor = 2;
				m_s32BinningVert = 1;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "3x") == 0)
			{
				m_s32VertikalBinningNewFactor = 3;
				m_s32BinningVert = 16;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "4x") == 0)
			{
				m_s32VertikalBinningNewFactor = 4;
				m_s32BinningVert = 4;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "5x") == 0)
			{
				m_s32VertikalBinningNewFactor = 5;
				m_s32BinningVert = 64;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "6x") == 0)
			{
				m_s32VertikalBinningNewFactor = 6;
				m_s32BinningVert = 256;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "8x") == 0)
			{
				m_s32VertikalBinningNewFactor = 8;
				m_s32BinningVert = 1024;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}
			else if (String.Compare(ComboVerticalBinning.Text, "16x") == 0)
			{
				m_s32VertikalBinningNewFactor = 16;
				m_s32BinningVert = 4096;
				m_CameraParameters.Size.s32Binning_Vertikal = m_s32VertikalBinningNewFactor;
			}

			// Binning einstellen
			BinningAOISettings(OldRect, ref DefRect);
			// Horizontalen Combobox auf die gleichen Einstellungen setzen wie 
			//bei Vertikal. Ungültige Einstellungen werden in der Funktion BinningAOISettings gefiltert
			if (m_s32HorizontalBinningNewFactor == m_s32VertikalBinningNewFactor) 
				ComboHorizontalBinning.Text = ComboVerticalBinning.Text;

			// Neuen AOI einstellen
			m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pDef_Rect, (uint)sizeof(uEye.IS_RECT));

			// Falls AOI fehler gibt Errorstate aus
			if (m_s32Ret != 0)
				listBoxErrorState.Items.Add("Error: Can´t set binning");

			// Maximale Größe des AOI´s ermitteln	
			UpdateAOISliderVerticalBinning_New();

			// Falls die Bildgröße sich ändert muß unbedingt der Bildspeicher geupdatet werden.
			UpdatePreview();


		}

		/// <summary>
		/// Only delegates to Update_AOI_New. The binning handler calls it after sending the new
		/// rectangle, so the AOI controls are refreshed from the driver.
		/// </summary>
		private void UpdateAOISliderVerticalBinning_New()
		{
			Update_AOI_New();
		}

		/// <summary>
		/// Refreshes the AOI sliders and numeric boxes from four driver queries. rectAOI is passed
		/// by value, so the CheckRange clamps below change only this copy. Each Maximum is assigned
		/// before its Value. TrackBar and NumericUpDown both throw when Value lies outside their
		/// range, which the CheckRange calls prevent.
		/// </summary>
		private unsafe void UpdateAOISliderVerticalBinning(uEye.IS_RECT rectAOI)
		{
			int s32Val = 0;
			uEye.IS_SIZE_2D sizeMaxAOI = new uEye.IS_SIZE_2D();
			uEye.IS_SIZE_2D sizeIncAOI = new uEye.IS_SIZE_2D();
			uEye.IS_POINT_2D pointMaxAOI = new uEye.IS_POINT_2D();
			uEye.IS_POINT_2D pointIncAOI = new uEye.IS_POINT_2D();
			//Pointer to Struct
			IntPtr pMaxAOI = (IntPtr)(&sizeMaxAOI);
			IntPtr pPointAOI = (IntPtr)(&pointMaxAOI);
			//Pointer to Struct
			IntPtr pIncAOI = (IntPtr)(&sizeIncAOI);
			IntPtr pPointIncAOI = (IntPtr)(&pointIncAOI);

			// Each query fills one of the four stack structs through its pointer; the third
			// argument is the size of that struct. Only the last query's return code stays in
			// m_s32Ret.
			m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pMaxAOI, (uint)sizeof(uEye.IS_SIZE_2D));
			m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pPointAOI, (uint)sizeof(uEye.IS_POINT_2D));
			m_s32Ret = m_device.Get_uEyeObject().AOI(6u, pIncAOI, (uint)sizeof(uEye.IS_SIZE_2D));
			m_s32Ret = m_device.Get_uEyeObject().AOI(4u, pPointIncAOI, (uint)sizeof(uEye.IS_POINT_2D));
			
			// Set new Ranges
			SliderPosX.Maximum = pointMaxAOI.s32X;
			LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
			SliderPosY.Maximum = pointMaxAOI.s32Y;
			LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);
			// The position sliders take their values from pointIncAOI, not from rectAOI, after
			// clamping into the newly set position range.
			CheckRange(ref pointIncAOI.s32X, SliderPosX.Minimum, SliderPosX.Maximum);
			SliderPosX.Value = pointIncAOI.s32X;
			CheckRange(ref pointIncAOI.s32Y, SliderPosY.Minimum, SliderPosY.Maximum);
			SliderPosY.Value = pointIncAOI.s32Y;

			SliderWidth.Maximum = sizeMaxAOI.s32Width;
			LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
			SliderHeight.Maximum = sizeMaxAOI.s32Height;
			LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);
			CheckRange(ref rectAOI.s32Width, SliderWidth.Minimum, SliderWidth.Maximum);
			SliderWidth.Value = rectAOI.s32Width;
			// m_s32Width and m_s32Height take the maximum sizes from the query, not the clamped
			// AOI size shown on the sliders.
			m_s32Width = sizeMaxAOI.s32Width;
			CheckRange(ref rectAOI.s32Height, SliderHeight.Minimum, SliderHeight.Maximum);
			SliderHeight.Value = rectAOI.s32Height;
			m_s32Height = sizeMaxAOI.s32Height;
			
			EditWidth.Minimum = SliderWidth.Minimum;
			EditHeight.Minimum = SliderHeight.Minimum;
			EditWidth.Maximum = SliderWidth.Maximum;
			EditHeight.Maximum = SliderHeight.Maximum;
			s32Val = rectAOI.s32Width;
			CheckRange(ref s32Val, EditWidth.Minimum, EditWidth.Maximum);
			// The width box copies the slider value, while the height box uses its own clamped
			// copy. Both give the same result here because the edit ranges were just copied from
			// the sliders.
			EditWidth.Value = SliderWidth.Value;
			s32Val = rectAOI.s32Height;
			CheckRange(ref s32Val, EditHeight.Minimum, EditHeight.Maximum);
			EditHeight.Value = s32Val;

		}

		#endregion

		#region AOI

		private void Format_GroupBox_Enter(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Sends the rectangle chosen on the four sliders while capture is stopped, snapped down to
		/// the increments. It then passes rectAOI to the driver again with command 2u and copies
		/// its fields into the controls and m_CameraParameters. Finally it updates the slider
		/// limits, reallocates image memory and restarts capture. It does nothing unless
		/// m_bUpdateSliders is true. If the first AOI call fails, it logs and returns before
		/// Preview_StartCapture, so the preview stays stopped.
		/// </summary>
		private unsafe void SetNewAOI()
		{
			if (m_bUpdateSliders == false)
				return;

			int s32Val = 0;
			
			IntPtr pSizeMaxAOI;
			IntPtr pPointMaxAOI;
			uEye.IS_RECT rectAOI = new uEye.IS_RECT();
			uEye.IS_SIZE_2D sizeMaxAOI = new uEye.IS_SIZE_2D();
			uEye.IS_POINT_2D pointMaxAOI = new uEye.IS_POINT_2D();

			// Capture stays off from here until image memory has been reallocated at the end.
			Preview_StopCapture();

			// add increment
			if (m_s32IncPosX == 0)
				rectAOI.s32X = 0;
			else
				rectAOI.s32X = (SliderPosX.Value / m_s32IncPosX) * m_s32IncPosX;
			
			// Integer division snaps down to a multiple of the increment: slider value 13 with
			// increment 4 gives 13/4 = 3, times 4 = 12. With a zero increment no division happens:
			// a position falls back to 0 and a size to the slider maximum.
			if (m_s32IncPosY == 0)
				rectAOI.s32Y = 0;
			else
				rectAOI.s32Y = (SliderPosY.Value / m_s32IncPosY) * m_s32IncPosY;
			
			if (m_s32IncSizeX == 0)
				rectAOI.s32Width = SliderWidth.Maximum;
			else
				rectAOI.s32Width = (SliderWidth.Value / m_s32IncSizeX) * m_s32IncSizeX;
			
			if (m_s32IncSizeY == 0)
				rectAOI.s32Height = SliderHeight.Maximum;
			else
				rectAOI.s32Height = (SliderHeight.Value / m_s32IncSizeY) * m_s32IncSizeY;

			//Pointer zu den Structs ermitteln
			IntPtr pRect = (IntPtr)(&rectAOI);

			// setzen
			m_s32Ret = m_device.Get_uEyeObject().AOI(1u, pRect, (uint)sizeof(uEye.IS_RECT));
			if (m_s32Ret != 0)
			{
				listBoxErrorState.Items.Add("Error: Can´t set AOI");
				return;
			}
				
			// aktuelle AOI-Größe abfragen, ev. stellt der Treiber die maximale Größe ein falls z.B. 2048x768 ürsprünglich! eingestellt wurde 
			m_s32Ret = m_device.Get_uEyeObject().AOI(2u, pRect, (uint)sizeof(uEye.IS_RECT));

			// Check and udpdate control elements
			CheckRange(ref rectAOI.s32X,  SliderPosX.Minimum, SliderPosX.Maximum);
			// Each value is clamped first into the slider range and then into the numeric box
			// range before it is assigned, because both controls throw on out-of-range values and
			// their ranges need not match.
			SliderPosX.Value = rectAOI.s32X;
			CheckRange(ref rectAOI.s32X, EditPosX.Minimum, EditPosX.Maximum);
			EditPosX.Value = rectAOI.s32X;
			CheckRange(ref rectAOI.s32Y,  SliderPosY.Minimum, SliderPosY.Maximum);
			SliderPosY.Value = rectAOI.s32Y;
			CheckRange(ref rectAOI.s32Y, EditPosY.Minimum, EditPosY.Maximum);
			EditPosY.Value = rectAOI.s32Y;
			CheckRange(ref rectAOI.s32Width,  SliderWidth.Minimum, SliderWidth.Maximum);
			SliderWidth.Value = rectAOI.s32Width;
			CheckRange(ref rectAOI.s32Height,  SliderHeight.Minimum, SliderHeight.Maximum);
			SliderHeight.Value = rectAOI.s32Height;
			CheckRange(ref rectAOI.s32Width, EditWidth.Minimum, EditWidth.Maximum);
			EditWidth.Value = rectAOI.s32Width;
			CheckRange(ref rectAOI.s32Height, EditHeight.Minimum, EditHeight.Maximum);
			EditHeight.Value = rectAOI.s32Height;

			// The stored parameters take the slider values, that is, the clamped rectangle from
			// the second AOI call, not the snapped request.
			m_CameraParameters.Size.s32WidthAOI		= SliderWidth.Value;
			m_CameraParameters.Size.s32HeightAOI	= SliderHeight.Value;
			m_CameraParameters.Size.s32XPosAOI		= SliderPosX.Value;
			m_CameraParameters.Size.s32YPosAOI		= SliderPosY.Value;

			pSizeMaxAOI = (IntPtr)(&sizeMaxAOI);
			m_s32Ret = m_device.Get_uEyeObject().AOI(16u, pSizeMaxAOI, (uint)sizeof(uEye.IS_SIZE_2D));

			pPointMaxAOI = (IntPtr)(&pointMaxAOI);
			m_s32Ret = m_device.Get_uEyeObject().AOI(9u, pPointMaxAOI, (uint)sizeof(uEye.IS_POINT_2D));

			// Set new Ranges
			SliderPosX.Maximum = pointMaxAOI.s32X;
			LblPoxXMax.Text = Convert.ToString(SliderPosX.Maximum);
			SliderPosY.Maximum = pointMaxAOI.s32Y;
			LblPosYMax.Text = Convert.ToString(SliderPosY.Maximum);
			

			SliderWidth.Maximum = sizeMaxAOI.s32Width;
			LblWidthMax.Text = Convert.ToString(SliderWidth.Maximum);
			SliderHeight.Maximum = sizeMaxAOI.s32Height;
			LblHeightMax.Text = Convert.ToString(SliderHeight.Maximum);

			EditPosX.Maximum = SliderPosX.Maximum;
			EditPosY.Maximum = SliderPosY.Maximum;
			// A TrackBar lowers its Value when a new Maximum falls below it, so the width and
			// height boxes are synced from the sliders only after the new maxima are set. Each
			// limit query overwrites m_s32Ret without a check.
			s32Val = SliderWidth.Value;
			CheckRange(ref s32Val, EditWidth.Minimum, EditWidth.Maximum);
			EditWidth.Value = s32Val;
			s32Val = SliderHeight.Value;
			CheckRange(ref s32Val, EditHeight.Minimum, EditHeight.Maximum);
			EditHeight.Value = s32Val;

			// Memory is reallocated while capture is still stopped, so capture resumes with a
			// buffer allocated after the AOI change.
			m_device.AllocteImageMemory();

			Preview_StartCapture();
		}

		/// <summary>
		/// Snaps the slider values the same way SetNewAOI does, but sends them without stopping
		/// capture first. Update_AOI_New then refreshes the controls and UpdatePreview reallocates
		/// memory. The image format is marked undefined before the AOI call, so it stays undefined
		/// even when the call fails and the method returns early.
		/// </summary>
		private unsafe void SetNewAOI_New()
		{
			if (m_bUpdateSliders == false)
				return;

			// set format to undefined to prevent attempts to call regular image formats
			m_CameraParameters.ImageFormat.s32FormatID		= -1;
			m_CameraParameters.ImageFormat.sFormatName		= "undefined";

			uEye.IS_RECT rectAOI = new uEye.IS_RECT();


			//Pointer zu den Structs ermitteln
			IntPtr pRect = (IntPtr)(&rectAOI);
			
			// add increment
			rectAOI.s32X = 0;
			// Each field starts at its fallback (0 for positions, the slider maximum for sizes)
			// and is replaced by the snapped value only when its increment is nonzero.
			if (m_s32IncPosX != 0)
				rectAOI.s32X = (SliderPosX.Value / m_s32IncPosX) * m_s32IncPosX;
			
			rectAOI.s32Y = 0;
			if (m_s32IncPosY != 0)
				rectAOI.s32Y = (SliderPosY.Value / m_s32IncPosY) * m_s32IncPosY;

			rectAOI.s32Width = SliderWidth.Maximum;
			if (m_s32IncSizeX != 0)
				rectAOI.s32Width = (SliderWidth.Value / m_s32IncSizeX) * m_s32IncSizeX;
			
			rectAOI.s32Height = SliderHeight.Maximum;
			if (m_s32IncSizeY != 0)
				rectAOI.s32Height = (SliderHeight.Value / m_s32IncSizeY) * m_s32IncSizeY;

			int s32Ret = m_device.Get_uEyeObject().AOI(1u, pRect, (uint)sizeof(uEye.IS_RECT));
			if (s32Ret != 0)
			{
				listBoxErrorState.Items.Add("Error: Can´t set AOI");
				return;
			}
			
			Update_AOI_New();
			UpdatePreview();
		}

		/// <summary>
		/// Stop, reallocate, start: image memory is rebuilt only while capture is off, and capture
		/// restarts afterwards.
		/// </summary>
		private void UpdatePreview()
		{
			Preview_StopCapture();
			m_device.AllocteImageMemory();
			Preview_StartCapture();
		}

		#endregion

		#region Timeout

		/// <summary>
		/// The slider value is divided by 10 with integer division, so slider 1234 sends 123, and
		/// that same quotient is stored on success. On failure the stored timeout is clamped into
		/// the numeric box range, then into the slider range, and written back to both controls.
		/// </summary>
		private void UpdateTimeout()
		{
			uint u32Timeout = Convert.ToUInt32((SliderTriggerTimeout.Value / 10));

			m_s32Ret = m_device.Get_uEyeObject().SetTimeout(0u, u32Timeout);
			if (m_s32Ret == 0)
			{
				// Camera Data updaten
				m_CameraParameters.Trigger.s32Timeout =  (SliderTriggerTimeout.Value / 10);
			}
			else
			{
				// Editwerte anhand der Camera Data setzen
				CheckRange(ref m_CameraParameters.Trigger.s32Timeout, EditTriggerTimeout.Minimum, EditTriggerTimeout.Maximum);
				EditTriggerTimeout.Value = Convert.ToInt32(m_CameraParameters.Trigger.s32Timeout);
				// Sliderwerte anhand der Camera Data setzen
				CheckRange(ref m_CameraParameters.Trigger.s32Timeout, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
				SliderTriggerTimeout.Value = Convert.ToInt32(m_CameraParameters.Trigger.s32Timeout);
				// Fehleranzeige updaten
				listBoxErrorState.Items.Add("Error: Can´t set timeout");
			}
		}
		
		/// <summary>
		/// Clamps the typed value into the slider range and writes it to both controls, so the box
		/// shows the clamped value. It then sends the value through UpdateTimeout.
		/// </summary>
		private void Timeout_NumericBox_ValueChanged(object sender, EventArgs e)
		{
			// Value in Int umwandeln
			int s32Val = Convert.ToInt32(EditTriggerTimeout.Value);
			// Wertebereich überprüfen
			CheckRange(ref s32Val, SliderTriggerTimeout.Minimum, SliderTriggerTimeout.Maximum);
			// Sliderrange konvertieren
			SliderTriggerTimeout.Value = s32Val;
			// Eingabefeld formatieren
			EditTriggerTimeout.Value = s32Val;
			// Sensor updaten
			UpdateTimeout();
		}

		/// <summary>
		/// Clamps the slider value into the numeric box range, copies it into the box, then sends
		/// it through UpdateTimeout.
		/// </summary>
		private void Slider_Timeout_Scroll(object sender, EventArgs e)
		{
			// Slider Value verwenden
			int s32Val = SliderTriggerTimeout.Value;
			// Wertebereich überprüfen
			CheckRange(ref s32Val, EditTriggerTimeout.Minimum, EditTriggerTimeout.Maximum);
			// Sliderrange konvertieren
			EditTriggerTimeout.Value = s32Val;
			// Sensor updaten
			UpdateTimeout();
		}

		#endregion

		#region Modus

		/// <summary>
		/// The cast throws InvalidCastException when sender is not a RadioButton.
		/// </summary>
		private bool IsRadioButtonChecked(System.Object sender)
		{
			bool bReturn;

			bReturn = ((RadioButton)sender).Checked;
			return bReturn;
		}

		private void SetTriggerDelayUI(bool bOnOff)
		{
			CheckTriggerDelay.Enabled	= bOnOff;
			SliderTriggerdelay.Enabled	= bOnOff;
			EditTriggerdelay.Enabled	= bOnOff;
			LblTriggerDelay.Enabled		= bOnOff;
			LblTriggerDelayMin.Enabled	= bOnOff;
			LblTriggerDelayMax.Enabled	= bOnOff;
		}

		/// <summary>
		/// Sends the trigger mode and stores it in m_CameraParameters even when the call fails. It
		/// enables the delay controls for any mode except 0 and disables the software-trigger
		/// preview button for 4097 and 4098, the values passed by the two edge handlers. Capture is
		/// stopped in every case, after any error line.
		/// </summary>
		private void SetExternalTrigger(int s32TriggerType, string sErrorMessage)
		{
			m_s32Ret = m_device.Get_uEyeObject().SetExternalTrigger(s32TriggerType);

			// storage in camera parameter structure
			m_CameraParameters.Trigger.s32ExternalTrigger	 = s32TriggerType;

			// without a trigger the delay fields are deactivated
			// and vice versa
			if (s32TriggerType == 0)
			{
				SetTriggerDelayUI(false);
			}
			else
			{
				SetTriggerDelayUI(true);
			}

			if (s32TriggerType == 4098 ||
				s32TriggerType == 4097)
			{
				Button_Software_Trigger_Preview.Enabled = false;
			}
			else
			{
				Button_Software_Trigger_Preview.Enabled = true;
			}

			if (m_s32Ret != 0)
			{
				listBoxErrorState.Items.Add("Error: Can´t set external trigger (" + sErrorMessage + ")");
			}
			Preview_StopCapture();
		}

		private void RadioTriggerOff_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both for the radio button being cleared and for the one being
			// set, so the Checked test lets only the newly selected button send its mode.
			if (IsRadioButtonChecked(sender))
				SetExternalTrigger(0, "Off");
		}

		private void Software_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (IsRadioButtonChecked(sender))
				SetExternalTrigger(4104, "Software");
		}

		private void FallendeFlanke_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (IsRadioButtonChecked(sender))
				SetExternalTrigger(4097, "Falling edge");
		}

		private void SteigendeFlanke_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (IsRadioButtonChecked(sender))
				SetExternalTrigger(4098, "Rising edge");
		}

		private void Modus_GroupBox_Enter(object sender, EventArgs e)
		{
		
		}

		#endregion

		#region Triggerdelay

		/// <summary>
		/// Sends the slider delay when the checkbox is ticked and 0 otherwise. On success
		/// m_CameraParameters stores the slider value in both cases. On failure the stored delay is
		/// clamped into each control's range and written back.
		/// </summary>
		private void UpdateTriggerDelay()
		{
			if (CheckTriggerDelay.Checked)
			{
				m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(SliderTriggerdelay.Value);
			}
			else
			{
				m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(0);
			}

			if (m_s32Ret == 0)
			{
				// Camera Data updaten
				m_CameraParameters.Trigger.s32TriggerDelay = SliderTriggerdelay.Value;
			}
			else
			{
				// Editwerte anhand der Camera Data setzen
				CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
				EditTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;
				// Sliderwerte anhand der Camera Data setzen
				CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
				SliderTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;
				// Fehleranzeige updaten
				listBoxErrorState.Items.Add("Error: Can´t set trigger delay");
			}
		}

		private void Triggerdelay_CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking re-sends the current slider delay through UpdateTriggerDelay. Unticking
			// sends 0 directly and stores 0 on success, whereas UpdateTriggerDelay would store the
			// slider value.
			if (CheckTriggerDelay.Checked == true)
			{
				SliderTriggerdelay.Enabled	= true;
				EditTriggerdelay.Enabled		= true;
				LblTriggerDelayMax.Enabled	= true;
				LblTriggerDelayMin.Enabled	= true;
				UpdateTriggerDelay();
			}
			else
			{
				SliderTriggerdelay.Enabled	= false;
				EditTriggerdelay.Enabled		= false;
				LblTriggerDelayMax.Enabled	= false;
				LblTriggerDelayMin.Enabled	= false;

				m_s32Ret = m_device.Get_uEyeObject().SetTriggerDelay(0);
				if (m_s32Ret == 0)
				{
					// Camera Data updaten
					m_CameraParameters.Trigger.s32TriggerDelay = 0;
				}
				else
				{
					// Editwerte anhand der Camera Data setzen
					CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
					EditTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;
					// Sliderwerte anhand der Camera Data setzen
					CheckRange(ref m_CameraParameters.Trigger.s32TriggerDelay, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
					SliderTriggerdelay.Value = m_CameraParameters.Trigger.s32TriggerDelay;
					// Fehleranzeige updaten
					listBoxErrorState.Items.Add("Error: Can´t set trigger delay");
				}
			}
		}

		private void Slider_Triggerdelay_Scroll(object sender, EventArgs e)
		{
			// Slider Value verwenden
			int s32Val = SliderTriggerdelay.Value;
			// Wertebereich überprüfen
			CheckRange(ref s32Val, EditTriggerdelay.Minimum, EditTriggerdelay.Maximum);
			// Sliderrange konvertieren
			EditTriggerdelay.Value = s32Val;
			// Sensor updaten
			UpdateTriggerDelay();
		}


		/// <summary>
		/// Uses the same order as the timeout box: clamp into the slider range, write both
		/// controls, then send through UpdateTriggerDelay.
		/// </summary>
		private void Triggerdelay_NumericBox_ValueChanged(object sender, EventArgs e)
		{
			// Value in Int umwandeln
			int s32Val = Convert.ToInt32(EditTriggerdelay.Value);
			// Wertebereich überprüfen
			CheckRange(ref s32Val, SliderTriggerdelay.Minimum, SliderTriggerdelay.Maximum);
			// Sliderrange konvertieren
			SliderTriggerdelay.Value = s32Val;
			// Eingabefeld formatieren
			EditTriggerdelay.Value = s32Val;
			// Sensor updaten
			UpdateTriggerDelay();
		}

		private void Eingang_GroupBox_Enter(object sender, EventArgs e)
		{
		
		}

		#endregion

		#region Zeiteinstellungen

		//Pixelclock
		private void Slider_Pixelclock_Scroll(object sender, EventArgs e)
		{
			// Any exception, from the API or otherwise, is only written to debug output. Controls
			// changed before the throw stay changed.
			try
			{
				// The slider position is an index, and value() turns it into a clock value. The
				// device is set only when that value differs from get(). After setting, the text
				// box moves to rindex(), then the clock configuration, frame rate and exposure are
				// refreshed in that order.
				uEyeProperties.PixelClock pixelclockProperty = (uEyeProperties.PixelClock)uEyeProperties.GetProperty(m_device, "PixelClock");

				int s32PixelClock = ((TrackBar)sender).Value;

				uint pixelClockValue = pixelclockProperty.value(s32PixelClock);

				if (pixelClockValue != pixelclockProperty.get())
				{


					pixelclockProperty.set(pixelClockValue);

					DomainUpDown_Pixelclock.SelectedIndex = pixelclockProperty.rindex();

					this.Update_PixelClockConfiguration();

					//Framerate updaten
					this.Update_Framerate();

					//Exposuretime updaten
					this.Update_ExposureTime();
				}

			}
			catch (uEyeAPIException ex)
			{
				Utils.DebugWriteLine("Exception: API " + "Error: " + ex.Message);
			}
			catch (Exception ex)
			{
				Utils.DebugWriteLine("Exception general: " + ex.Message);
			}
		}

		private void DomainUpDown_Pixelclock_TextChanged(object sender, EventArgs e)
		{
			try
			{
				uEyeProperties.PixelClock pixelClockProperty = (uEyeProperties.PixelClock)uEyeProperties.GetProperty(m_device, "PixelClock");

				// Convert.ToUInt32 throws on text that is not a number, which ends in the general
				// catch with no device change.
				uint newPixelClock = Convert.ToUInt32(((DomainUpDown)sender).Text);

				if (newPixelClock != pixelClockProperty.get())
				{
					pixelClockProperty.set(newPixelClock);

					// Setting TrackBar.Value from code does not raise Scroll, so this does not
					// re-enter Slider_Pixelclock_Scroll.
					Slider_Pixelclock.Value = pixelClockProperty.index();
					DomainUpDown_Pixelclock.SelectedIndex = pixelClockProperty.rindex();
					this.Update_PixelClockConfiguration();
					this.Update_Framerate();
					this.Update_ExposureTime();
				}

			}
			catch (uEyeAPIException ex)
			{
				Utils.DebugWriteLine("Exception: API " + "Error: " + ex.Message);
			}
			catch (Exception ex)
			{
				Utils.DebugWriteLine("Exception general: " + ex.Message);
			}
		}

		//Framerate
		private void Slider_Framerate_Scroll(object sender, EventArgs e)
		{
			int s32Val = 0;
			// The slider maps linearly onto the rate with a step of twice m_f64FramerateInterval:
			// with minimum 1.0, interval 0.5 and slider 3, the request is 1.0 + 3*2*0.5 = 4.0. The
			// driver returns the rate it actually set in m_f64FramerateNew, and the slider is
			// recomputed from that value. A returned 3.9 gives (3.9-1.0)/1.0 = 2.9, which rounds
			// to 3.
			double f64Minimum = m_f64FramerateMin + ((double)SliderFramerate.Value * 2.0 * m_f64FramerateInterval);

			m_s32Ret = m_device.Get_uEyeObject().SetFrameRate(f64Minimum, ref m_f64FramerateNew);

			if (m_s32Ret == 0)
			{
				m_f64FramerateValue = m_f64FramerateNew;
				//Set Slider
				s32Val = Convert.ToInt32((m_f64FramerateValue - m_f64FramerateMin) / (m_f64FramerateInterval * 2.0));
				CheckRange(ref s32Val, SliderFramerate.Minimum, SliderFramerate.Maximum);
				SliderFramerate.Value = s32Val;
				//Set NumericBox
				NumericUpDown_Framerate.Value = Convert.ToDecimal(m_f64FramerateValue);

				m_CameraParameters.Timing.f64Framerate = m_f64FramerateValue;
				//Exposure anpassen
				Update_ExposureTime();
			}
			else
			{
				listBoxErrorState.Items.Add("Error: Can´t set framerate");
			}
		}

		private void NumericUpDown_Framerate_ValueChanged(object sender, EventArgs e)
		{
			// m_bInitializeEditTiming blocks this handler while the page fills the box from code.
			if (m_bInitializeEditTiming == true)
				return;

			int s32Val = 0;
			double f64FramerateNew = 0.0;
			double f64Val = 0.0;

			// The typed rate is clamped to m_f64FramerateMin..m_f64FramerateMax and rounded to a
			// slider index: 4.2 with minimum 1.0 and interval 0.5 gives 3.2, so index 3. On
			// success the requested rate is stored, not the one the driver returns in
			// f64FramerateNew.
			f64Val = Convert.ToDouble(NumericUpDown_Framerate.Value);
			if (f64Val >= m_f64FramerateMax)
				f64Val = m_f64FramerateMax;
			if (f64Val <= m_f64FramerateMin)
				f64Val = m_f64FramerateMin;
			s32Val = Convert.ToInt32(Math.Round((f64Val - m_f64FramerateMin) / (m_f64FramerateInterval * 2.0)));
			CheckRange(ref s32Val, SliderFramerate.Minimum, SliderFramerate.Maximum);
			SliderFramerate.Value = s32Val;
			m_s32Ret = m_device.Get_uEyeObject().SetFrameRate(f64Val, ref f64FramerateNew);
			if (m_s32Ret == 0)
			{
				m_CameraParameters.Timing.f64Framerate = f64Val;
				Update_ExposureTime();
			}
		}

		//Exposuretime
		private unsafe void Slider_Exposure_Scroll(object sender, EventArgs e)
		{
			// Slider index i maps to m_f64ExposureMin + i*2*m_f64ExposureIntervall. At the
			// slider's maximum, the value comes instead from limits re-read from the driver.
			int s32Val = 0;
			double f64ExposureNew = 0.0;
			double f64Min		= 0.0;
			double f64Max		= 0.0;
			double f64Inc		= 0.0;

			//Wert aus Slider filtern
			double f64Exposure  = m_f64ExposureMin + (double)(SliderExposureTime.Value) * (m_f64ExposureIntervall * 2.0);

			//Ggf aktuelle Framerate und Exposureinstellung berücksichtigen
			if (SliderExposureTime.Value == SliderExposureTime.Maximum)
			{

				// ---- get new min, max and increment for exposure if value exeed max value
				IntPtr pMin = (IntPtr)(&f64Min);
				IntPtr pMax = (IntPtr)(&f64Max);
				IntPtr pInc = (IntPtr)(&f64Inc);

				// The guard tests whatever code the last driver call left in m_s32Ret, accepting 0
				// or 155. If the guard fails, f64Max keeps 0.0 and that is the value requested.
				if ((m_s32Ret == 0) || (155 == m_s32Ret))
				{
					// The size 8 is sizeof(double), matching the double each pointer refers to.
					m_s32Ret = m_device.Get_uEyeObject().Exposure(3u, pMin, 8);
					m_s32Ret = m_device.Get_uEyeObject().Exposure(4u, pMax, 8);
					m_s32Ret = m_device.Get_uEyeObject().Exposure(5u, pInc, 8);

					// Check for external shutter and calculate matching exposure from the framerate
					int ret = m_device.Get_uEyeObject().SetExternalTrigger((int)uEye.IS_GET_CMD.IS_GET_EXTERNALTRIGGER);
					// Applies for sensor IDs 128 to 153 with a nonzero trigger query, a positive
					// frame rate and long exposure unticked. The maximum is then cut to 1000
					// divided by the frame rate, on the increment grid. At 25, with min 0.5 and
					// increment 0.2: 1000/25 = 40.0, minus 0.5 is 39.5, 39.5/0.2 truncates to 197,
					// and 0.5 + 197*0.2 = 39.9.
					if ((128 <= m_sensorInfo.SensorID) && (m_sensorInfo.SensorID <= 153) &&
						(ret != 0))
					{
						double f64Framerate = 0.0;
						m_s32Ret = m_device.Get_uEyeObject().SetFrameRate((double)uEye.IS_GET_CMD.IS_GET_FRAMERATE, ref f64Framerate);

						if ((m_s32Ret == 0) && (CheckBox_LongTimeExposure.Checked == false) && (f64Framerate > 0.0))
						{
							f64Max = 1000.0 / f64Framerate;

							f64Max = f64Max - f64Min;
							int s32Val1 = (int)(f64Max / f64Inc);
							f64Max = (double)(f64Min + (double)s32Val1 * f64Inc);
						}
					}
				}

				// --- get max. allowed value for better accuracy
				f64Exposure = f64Max;
				// --- Ende
			}


			IntPtr pExposure;
			IntPtr pExposureNew;

			pExposure = (IntPtr)(&f64Exposure);

			pExposureNew = (IntPtr)(&f64ExposureNew);

			//Exposure einstellen
			m_s32Ret = m_device.Get_uEyeObject().Exposure(12u, pExposure, 8);
			//Exposure abfragen /Geräterundung)
			m_s32Ret = m_device.Get_uEyeObject().Exposure(7u, pExposureNew, 8);
			// The value is sent from f64Exposure and the result is read into f64ExposureNew.
			// m_s32Ret below holds the second call's code only.
			m_f64ExposureNew = f64ExposureNew;

			if (m_s32Ret == 0)
			{
				m_f64ExposureValue = m_f64ExposureNew;
				//Sliderposition berechnen
				s32Val = Convert.ToInt32(Math.Round((m_f64ExposureValue - m_f64ExposureMin) / (m_f64ExposureIntervall * 2.0)));
				// The slider is recomputed from the driver's value with the same mapping inverted
				// and rounded. The box then gets that value clamped to its own range before
				// Update_ExposureTime runs.
				CheckRange(ref s32Val, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
				SliderExposureTime.Value = s32Val;
				//NumericBox updaten
				CheckRange(ref m_f64ExposureValue, NumericUpDown_Exposure.Minimum, NumericUpDown_Exposure.Maximum);
				NumericUpDown_Exposure.Value = Convert.ToDecimal(m_f64ExposureValue);

				m_CameraParameters.Timing.f64Exposure = m_f64ExposureValue;
				Update_ExposureTime();
			}
			else
			{
				// On failure the stored exposure is clamped into the slider's index range and cast
				// to int as the slider position.
				CheckRange(ref m_CameraParameters.Timing.f64Exposure, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
				SliderExposureTime.Value = (int)m_CameraParameters.Timing.f64Exposure;

				listBoxErrorState.Items.Add("Error: Can´t set exposure time");
			}
		}

		private void NumericUpDown_Exposure_ValueChanged(object sender, EventArgs e)
		{
			if (m_bInitializeEditTiming == true)
				return;

			int s32Val = 0;
			double f64ExposureNew = 0.0;
			double f64Val = 0.0;

			// The typed exposure is clamped to the cached m_f64ExposureMin and m_f64ExposureMax
			// before it is sent or mapped to a slider index.
			f64Val = Convert.ToDouble(NumericUpDown_Exposure.Value);
			if (f64Val >= m_f64ExposureMax)
				f64Val = m_f64ExposureMax;
			if (f64Val <= m_f64ExposureMin)
				f64Val = m_f64ExposureMin;

			// SetExposureTime is called with the clamped value both before and after the slider
			// moves. Only the second result decides whether m_CameraParameters is updated, and
			// Update_ExposureTime runs either way.
			m_s32Ret = m_device.Get_uEyeObject().SetExposureTime(f64Val, ref f64ExposureNew);

			s32Val = Convert.ToInt32(Math.Round((f64Val - m_f64ExposureMin) / (m_f64ExposureIntervall * 2.0)));
			CheckRange(ref s32Val, SliderExposureTime.Minimum, SliderExposureTime.Maximum);
			SliderExposureTime.Value = s32Val;

			m_s32Ret = m_device.Get_uEyeObject().SetExposureTime(f64Val, ref f64ExposureNew);

			if (m_s32Ret == 0)
			{
				m_CameraParameters.Timing.f64Exposure = f64Val;
			}

			//Anzeige updaten
			Update_ExposureTime();
		}

		/// <summary>
		/// Only refreshes through Update_ExposureTime. Slider_Exposure_Scroll reads this checkbox
		/// when it limits the maximum.
		/// </summary>
		private void CheckBox_LongTimeExposure_CheckedChanged(object sender, EventArgs e)
		{
			Update_ExposureTime();
		}


		private void Zeiteinstellung_GroupBox_Enter(object sender, EventArgs e)
		{
		
		}

		#endregion

		#region Verbesserungen

		/// <summary>
		/// Sends one of two command values to HotPixel, chosen by the checkbox, with no data
		/// buffer. On success Update_Hotpixel refreshes the display. On failure only an error line
		/// is added, and the checkbox keeps its new state.
		/// </summary>
		private void Hotpixelkorrektur_CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (Hotpixelkorrektur_CheckBox.Checked == true)
			{
				m_s32Ret = m_device.Get_uEyeObject().HotPixel(2u,
													  System.IntPtr.Zero, 0);
			}
			else
			{
				m_s32Ret = m_device.Get_uEyeObject().HotPixel(0u,
													  System.IntPtr.Zero, 0);
			}

			if (m_s32Ret != 0)
			{
				listBoxErrorState.Items.Add("Error: Can´t set hotpixel correction");
			}
			else
			{
			    Update_Hotpixel();
			}

		}

		/// <summary>
		/// Follows the same pattern as the other hot-pixel box, with its own pair of command values
		/// and error text.
		/// </summary>
		private void Sensor_Hotpixelkorrektur_CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (Sensor_Hotpixelkorrektur_CheckBox.Checked == true)
			{
				m_s32Ret = m_device.Get_uEyeObject().HotPixel(1u,
															  System.IntPtr.Zero, 0);
			}
			else
			{
				m_s32Ret = m_device.Get_uEyeObject().HotPixel(8u,
															  System.IntPtr.Zero, 0);
			}

			if (m_s32Ret != 0)
			{
				listBoxErrorState.Items.Add("Error: Can´t set sensor hotpixel correction");
			}
			else
			{
				Update_Hotpixel();
			}

		}

		#endregion

		#region HelpFunctions

		private void CameraInfo_Click(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
