using System;

namespace uEye1.Defines
{
	/// <summary>
	/// Despite the Flags attribute these are discrete codes, not bits: combining them with OR
	/// yields another code, and BGRA8Packed is zero.
	/// </summary>
	[Flags]
	public enum ColorMode
	{
		// 8 bit mono quantization
		Mono8				= 6,

		// 12 bit mono quantization
		Mono12				= 26,

		// 16 bit mono quantization
		Mono16				= 28,

		// 8 bit mono quantization
		SensorRaw8			= 11,

		// 12 bit mono quantization
		SensorRaw12			= 27,

		// 16 bit mono quantization
		SensorRaw16			= 29,

		// 5 bit BGR quantization in 16 bit
		BGR5Packed			= 3,

		// 6 bit BGR quantization in 16 bit
		BGR565Packed		= 2,

		// 8 bit RGB quantization in 32 bit
		RGB8Packed			= 129,

		// 8 bit BGR quantization in 32 bit
		BGR8Packed			= 1,

		// 8 bit RGBA quantization in 32 bit
		RGBA8Packed			= 128,

		// 8 bit BGRA quantization in 32 bit
		BGRA8Packed			= 0x00000000,

		// 8 bit RGBY quantization in 32 bit 
		RGBY8Packed			= 152,

		// 8 bit BGRY quantization in 32 bit 
		BGRY8Packed			= 24,

		// 10 bit RGB quantization in 32 bit
		RGB10Packed			= 153,

		// 10 bit BGR quantization in 32 bit
		BGR10Packed			= 25,

		// 10 bit RGB quantization in 40 bit
		RGB10Unpacked		= 163,

		// 10 bit BGR quantization in 40 bit
		BGR10Unpacked		= 35,

		// 12 bit RGB quantization in 48 bit
		RGB12Unpacked		= 158,

		// 12 bit BGR quantization in 48 bit
		BGR12Unpacked		= 30,

		// 12 bit RGB quantization in 48 bit
		RGBA12Unpacked		= 159,

		// 12 bit BGR quantization in 48 bit
		BGRA12Unpacked		= 31,

		// 8 bit RGB quantization
		RGB8Planar			= 0x2081,

		// UYVY packed (cannot be addressed in memory)
		UYVYPacked			= 12,

		// UYVY with U=V=128 (this color mode cannot be addressed in memory)
		UYVYMonoPacked		= 13,

		/// <summary>
		/// Uncommented packed format; its code continues the sequence after UYVYMonoPacked.
		/// </summary>
		UYVYBayerPacked		= 14,

		/// <summary>
		/// Uncommented code placed between BGRY8Packed and the 16-bit formats in numeric order.
		/// </summary>
		CBYCRYPacked		= 23,

		// JPEG image data
		Jpeg = 0x20, //SENSOR_JPEG        

		// Format requested by user app
		PreferPackedSourceFormat = 0x4000
	}
}
