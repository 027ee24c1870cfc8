/*
 * Animates two pentagonal pyramids turning about vertical axes in the SmallBasic graphics window,
 * one standing on a base centred at (200,300) and one hanging from a base centred at (400,130).
 * Static fields hold the scene constants and every loop variable, so the nested loops in _Main all
 * share them. For each frame angle it walks the five base corners around a flattened ellipse,
 * draws each base edge and the slanted edge to the apex, and fills some faces gray. It then spins
 * in an empty counting loop and clears the window, and after one full turn it ends the program.
 */
using Microsoft.SmallBasic.Library;

sealed class _SmallBasicProgram
{
  /// <summary>The x of the upward pyramid's base centre.</summary>
  static Primitive x0;
  /// <summary>The y of the upward pyramid's base centre.</summary>
  static Primitive y0;
  /// <summary>The x of the downward pyramid's base centre.</summary>
  static Primitive xs;
  /// <summary>The y of the downward pyramid's base centre.</summary>
  static Primitive ys;
  /// <summary>The width of each base ellipse.</summary>
  static Primitive a;
  /// <summary>Pi, for the angles.</summary>
  static Primitive pi;
  /// <summary>How far each base ellipse is squashed vertically.</summary>
  static Primitive k;
  /// <summary>The height of each pyramid, from its base centre to its apex.</summary>
  static Primitive h;
  /// <summary>The faces drawn so far, over all frames.</summary>
  static Primitive i;
  /// <summary>The rotation angle of the current frame.</summary>
  static Primitive u1;
  /// <summary>The angle of the current base corner, measured from the rotation angle.</summary>
  static Primitive u;
  /// <summary>The x of the current base corner.</summary>
  static Primitive x;
  /// <summary>The y of the current base corner.</summary>
  static Primitive y;
  /// <summary>The x of the next base corner.</summary>
  static Primitive x1;
  /// <summary>The y of the next base corner.</summary>
  static Primitive y1;
  /// <summary>Counts out the pause between frames.</summary>
  static Primitive tm;
  internal static void _Main()
  {
    // Paired with EndProgram at the end of the method, around all the drawing.
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    x0 = 200;
    y0 = 300;
    xs = 400;
    ys = 130;
    // A full width of 200 gives each ellipse a horizontal semi-axis of a/2 = 100.
    a = 200;
    pi = Microsoft.SmallBasic.Library.Math.Pi;
    // With k = 1/5 the vertical semi-axis is 200 * 0.2 / 2 = 20, which flattens the circular base
    // as if seen from a low angle.
    k = 1.0 / 5.0;
    // Puts the upward apex at (200,100) and the downward apex at (400,330).
    h = 200;
    // i is never reset between frames, so the fill pattern carries on from one frame to the next.
    i = 0;
    u1 = 0;
    // This loop body runs only once, because both branches below end in a break after their frame
    // loop finishes.
    for (; ; ) {
      {
        Primitive forendvalue = -2 * pi;
        // The step -pi/1000 is negative, so the first branch runs: u1 goes 0, -pi/1000, ... down
        // to -2pi, about 2000 frames that each turn the pyramids by pi/1000.
        Primitive forstep = -pi / 1000;
        if ((forstep < 0)) {
          for (; (u1 >= forendvalue); u1 += forstep) {
            // This wrapper resets u to 0 for each frame, and the break after the inner loop leaves
            // it after a single pass.
            for (u = 0; ; ) {
              {
                Primitive forendvalue2 = 2 * pi;
                // A step of 2pi/5 (72 degrees) gives five corners. The bound is inclusive, so if
                // rounding lets u reach 2pi, that pass repeats the u = 0 face.
                Primitive forstep2 = 2 * pi / 5;
                if ((forstep2 < 0)) {
                  for (; (u >= forendvalue2); u += forstep2) {
                    x = ((-Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + x0;
                    y = (((-k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + y0;
                    x1 = ((-Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + x0;
                    y1 = (((-k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + y0;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, x0, (y0 - h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, x0, (y0 - h));
                    x = ((Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + xs;
                    y = (((k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + ys;
                    x1 = ((Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + xs;
                    y1 = (((k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + ys;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, xs, (ys + h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, xs, (ys + h));
                    i += 1;
                  }
                  break;
                }
                else {
                  // The corner step is positive, so this branch is the one that draws.
                  for (; (u <= forendvalue2); u += forstep2) {
                    // The corner lies at angle u+u1 on the ellipse. For example, u = u1 = 0 gives
                    // (100,300), and an angle of 2pi/5 (cos about 0.309, sin about 0.951) gives
                    // about (169.1, 281.0).
                    x = ((-Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + x0;
                    y = (((-k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + y0;
                    // The next corner is 72 degrees further on, so each pass covers one base edge.
                    x1 = ((-Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + x0;
                    y1 = (((-k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + y0;
                    // Faces are filled only when i is a multiple of 6. The fill comes before the
                    // lines so the outline stays on top of the gray.
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      // The side face is formed by the base edge and the apex (x0, y0-h), which is
                      // above the base because screen y grows downward.
                      GraphicsWindow.FillTriangle(x, y, x1, y1, x0, (y0 - h));
                    }
                    // The base edge and the edge from this corner to the apex. Because each corner
                    // draws its own slanted edge once, the passes together outline the whole
                    // pyramid.
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, x0, (y0 - h));
                    // The positive cos and sin put this corner opposite the matching point of the
                    // first pyramid. The second pyramid turns with the same angle but half a turn
                    // out of phase: at angle 0 its corner is (500,130).
                    x = ((Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + xs;
                    y = (((k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + ys;
                    x1 = ((Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + xs;
                    y1 = (((k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + ys;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      // The apex (xs, ys+h) lies below the base, so this pyramid points down.
                      GraphicsWindow.FillTriangle(x, y, x1, y1, xs, (ys + h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, xs, (ys + h));
                    // One increment covers the face on both pyramids, so they are filled at the
                    // same time.
                    i += 1;
                  }
                  break;
                }
              }
            }
            // This empty loop of 40001 counts is the only delay between frames, so the frame rate
            // depends on how fast the machine runs it.
            for (tm = 0; (tm <= 40000); tm += 1) {
            }
            // Wipes the frame so the next angle is drawn on a blank window. Without this, the
            // frames would stack on top of each other.
            GraphicsWindow.Clear();
          }
          // Leaves the outer infinite loop once the full turn is done.
          break;
        }
        else {
          // Used for a non-negative frame step: counts u1 upward to the end value and draws each
          // frame the same way.
          for (; (u1 <= forendvalue); u1 += forstep) {
            for (u = 0; ; ) {
              {
                Primitive forendvalue3 = 2 * pi;
                Primitive forstep3 = 2 * pi / 5;
                if ((forstep3 < 0)) {
                  for (; (u >= forendvalue3); u += forstep3) {
                    x = ((-Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + x0;
                    y = (((-k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + y0;
                    x1 = ((-Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + x0;
                    y1 = (((-k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + y0;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, x0, (y0 - h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, x0, (y0 - h));
                    x = ((Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + xs;
                    y = (((k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + ys;
                    x1 = ((Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + xs;
                    y1 = (((k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + ys;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, xs, (ys + h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, xs, (ys + h));
                    i += 1;
                  }
                  break;
                }
                else {
                  for (; (u <= forendvalue3); u += forstep3) {
                    x = ((-Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + x0;
                    y = (((-k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + y0;
                    x1 = ((-Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + x0;
                    y1 = (((-k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + y0;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, x0, (y0 - h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, x0, (y0 - h));
                    x = ((Microsoft.SmallBasic.Library.Math.Cos((u + u1)) * a) / 2) + xs;
                    y = (((k * Microsoft.SmallBasic.Library.Math.Sin((u + u1))) * a) / 2) + ys;
                    x1 = ((Microsoft.SmallBasic.Library.Math.Cos(((u + ((2 * pi) / 5)) + u1)) * a) / 2) + xs;
                    y1 = (((k * Microsoft.SmallBasic.Library.Math.Sin(((u + ((2 * pi) / 5)) + u1))) * a) / 2) + ys;
                    if ((Microsoft.SmallBasic.Library.Math.Remainder(i, 6) == 0)) {
                      GraphicsWindow.BrushColor = "Gray";
                      GraphicsWindow.FillTriangle(x, y, x1, y1, xs, (ys + h));
                    }
                    GraphicsWindow.DrawLine(x, y, x1, y1);
                    GraphicsWindow.DrawLine(x, y, xs, (ys + h));
                    i += 1;
                  }
                  break;
                }
              }
            }
            for (tm = 0; (tm <= 40000); tm += 1) {
            }
            GraphicsWindow.Clear();
          }
          break;
        }
      }
    }
    // Waits on the text window only if it is visible, and then the runtime is ended.
    TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
}
