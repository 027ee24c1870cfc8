// A stand-in for Small Basic's library: the text window, which this program never shows.
namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// The text window. No text window is ever shown here.
  /// </summary>
  public static class TextWindow
  {
    /// <summary>
    /// Returns at once: with no text window showing there is no key to wait for.
    /// </summary>
    public static void PauseIfVisible()
    {
    }
  }
}
