/// <summary>
/// The start of the program: it runs the animation once, and the program ends when that returns.
/// </summary>
static class Program
{
  static void Main()
  {
    _SmallBasicProgram._Main();
  }
}
