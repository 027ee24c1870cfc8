using System.Reflection;
using Microsoft.SmallBasic.Library;
using Xunit;

/// <summary>
/// The program's one job, run as Main runs it. It needs a display: run it under Xvfb.
/// </summary>
public class ProgramTests
{
  [Fact]
  public void MainDrawsSixFacesInEachOfTheTurnsFrames()
  {
    _SmallBasicProgram._Main();

    // 2001 frames of 6 faces: the inner loop's <= on doubles lets a sixth face into every frame.
    object faces = typeof(_SmallBasicProgram).GetField("i", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    Assert.Equal((Primitive)12006, faces);
  }
}
