// A stand-in for Small Basic's library: the sums the program calls, in radians.
namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// Pi, cosine and sine, and the remainder of a division.
  /// </summary>
  public static class Math
  {
    public static Primitive Pi => System.Math.PI;

    public static Primitive Cos(Primitive angle) => System.Math.Cos(angle.Number);

    public static Primitive Sin(Primitive angle) => System.Math.Sin(angle.Number);

    /// <summary>
    /// a modulo b.
    /// </summary>
    public static Primitive Remainder(Primitive a, Primitive b) => a.Number % b.Number;
  }
}
