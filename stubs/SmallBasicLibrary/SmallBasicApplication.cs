// A stand-in for Small Basic's library: the start and end of a program.
namespace Microsoft.SmallBasic.Library.Internal
{
  /// <summary>
  /// Opens the graphics window when a program begins and closes it when the program ends.
  /// </summary>
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
      GraphicsWindow.Open();
    }

    /// <summary>
    /// Closes the window and returns, so that the caller ends by itself and not the process here.
    /// </summary>
    public static void EndProgram()
    {
      GraphicsWindow.Close();
    }
  }
}
