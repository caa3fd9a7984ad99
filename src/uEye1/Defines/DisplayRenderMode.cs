using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Each mode is one bit; the Planar values assume mono cameras and DirectX rendering.
	/// </summary>
	[Flags]
	public enum DisplayRenderMode
	{
		//<summary> display the image in the original size (DrawBitpamp) </summary>
		Normal		= 0x00000001,

		//<summary> display the image resized to fit the destination window (StretchDiamp) </summary>
		FitToWindow	= 0x00000002,

		//<summary> (mono camera only) desplays only every nth pixel in the x and y axes (DirectX only). The mode is similar to a 50% zoom out. </summary>
		DownScale_1_2	= 0x00000004,

		//<summary> flip the image vertically (DrawBitmap) </summary>
		MirrorUpDown	= 0x00000010,

		//<summary> display only the red portion of the image (mono camera only ; DirectX only) </summary>
		PlanarColorRed		= 0x00000080,

		//<summary> display only the green portion of the image (mono camera only ; DirectX only) </summary>
		PlanarColorGreen		= 0x00000100,

		//<summary> display only the blue portion of the image (mono camera only ; DirectX only) </summary>
		PlanarColorBlue		= 0x00000200,

		//<summary> display only the red portion of the image in color (mono camera only ; DirectX only) </summary>
		PlanarMonoRed		= 0x00000400,

		//<summary> display only the green portion of the image color (mono camera only ; DirectX only) </summary>
		PlanarMonoGreen		= 0x00000800,

		//<summary> display only the blue portion of the image color (mono camera only ; DirectX only) </summary>
		PlanarMonoBlue		= 0x00001000
	}
}
