using System;

namespace uEye1.Types
{
  /// <summary>
  /// Width and height of an image format, as ImageFormatInfo.Size holds it.
  /// </summary>
  public struct Size<T>
  {
    public T Width;
    public T Height;

    public Size(T width, T height)
    {
      Width = width;
      Height = height;
    }
  }

  /// <summary>
  /// Position of an image format, as ImageFormatInfo.Position holds it.
  /// </summary>
  public struct Point<T>
  {
    public T X;
    public T Y;

    public Point(T x, T y)
    {
      X = x;
      Y = y;
    }
  }
}
