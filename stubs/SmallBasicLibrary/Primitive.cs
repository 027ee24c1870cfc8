// A stand-in for Small Basic's library: its value type, with only what the program uses.
namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// A value that is a number or a text. Numbers are doubles; a text is only carried along.
  /// </summary>
  public struct Primitive
  {
    internal readonly double Number;
    readonly string text;

    Primitive(double number)
    {
      Number = number;
      text = null;
    }

    Primitive(string text)
    {
      Number = 0;
      this.text = text;
    }

    public static implicit operator Primitive(int value) => new Primitive(value);
    public static implicit operator Primitive(double value) => new Primitive(value);
    public static implicit operator Primitive(string value) => new Primitive(value);

    public static Primitive operator -(Primitive a) => -a.Number;
    public static Primitive operator +(Primitive a, Primitive b) => a.Number + b.Number;
    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;
    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;
    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

    public static bool operator <(Primitive a, Primitive b) => a.Number < b.Number;
    public static bool operator >(Primitive a, Primitive b) => a.Number > b.Number;
    public static bool operator <=(Primitive a, Primitive b) => a.Number <= b.Number;
    public static bool operator >=(Primitive a, Primitive b) => a.Number >= b.Number;
    public static bool operator ==(Primitive a, Primitive b) => a.Number == b.Number && a.text == b.text;
    public static bool operator !=(Primitive a, Primitive b) => !(a == b);

    public override bool Equals(object other) => other is Primitive p && this == p;

    public override int GetHashCode() => text?.GetHashCode() ?? Number.GetHashCode();

    /// <summary>
    /// The text, or the number written out: the window reads a colour's name through this.
    /// </summary>
    public override string ToString() => text ?? Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }
}
