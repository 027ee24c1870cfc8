// A stand-in for Small Basic's library: the graphics window, drawn with Windows Forms.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>
  /// A window that shows what is drawn. Drawing goes into an off-screen image that the window
  /// repaints often on a UI thread of its own, so the program's thread never waits on the screen.
  /// </summary>
  public static class GraphicsWindow
  {
    // Big enough for the drawing, which reaches x 500 and y 330.
    static readonly Bitmap image = new Bitmap(640, 480);
    static readonly Graphics graphics = Graphics.FromImage(image);
    static Form window;
    static Thread uiThread;
    static bool ending;

    /// <summary>
    /// The name of the colour that FillTriangle fills with, such as "Gray".
    /// </summary>
    public static Primitive BrushColor { get; set; }

    /// <summary>
    /// Draws a line in black: the program sets no pen.
    /// </summary>
    public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
    {
      // The lock keeps the UI thread from painting the image while it changes.
      lock (image) {
        graphics.DrawLine(Pens.Black, (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number);
      }
    }

    public static void FillTriangle(Primitive x1, Primitive y1, Primitive x2, Primitive y2, Primitive x3, Primitive y3)
    {
      PointF[] corners = {
        new PointF((float)x1.Number, (float)y1.Number),
        new PointF((float)x2.Number, (float)y2.Number),
        new PointF((float)x3.Number, (float)y3.Number)
      };
      using (var brush = new SolidBrush(Color.FromName(BrushColor.ToString()))) {
        lock (image) {
          graphics.FillPolygon(brush, corners);
        }
      }
    }

    /// <summary>
    /// Wipes the drawing to white.
    /// </summary>
    public static void Clear()
    {
      lock (image) {
        graphics.Clear(Color.White);
      }
    }

    /// <summary>
    /// Shows the window on a thread of its own and returns once it is on screen.
    /// </summary>
    internal static void Open()
    {
      Clear();
      var shown = new ManualResetEventSlim();
      uiThread = new Thread(() => {
        window = new Window();
        window.Shown += (sender, e) => shown.Set();
        // A window closed by hand ends the program; one closed by Close() leaves that to the caller.
        window.FormClosed += (sender, e) => {
          if (!ending) {
            Environment.Exit(0);
          }
        };
        var repaint = new System.Windows.Forms.Timer { Interval = 20, Enabled = true };
        repaint.Tick += (sender, e) => window.Invalidate();
        Application.Run(window);
      });
      uiThread.IsBackground = true;
      uiThread.SetApartmentState(ApartmentState.STA);
      uiThread.Start();
      shown.Wait();
    }

    /// <summary>
    /// Closes the window and waits for its thread to end.
    /// </summary>
    internal static void Close()
    {
      ending = true;
      window.Invoke((Action)window.Close);
      uiThread.Join();
    }

    /// <summary>
    /// Paints the off-screen image, double-buffered so that it does not flicker.
    /// </summary>
    sealed class Window : Form
    {
      internal Window()
      {
        Text = "Graphics Window";
        ClientSize = image.Size;
        DoubleBuffered = true;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        lock (image) {
          e.Graphics.DrawImageUnscaled(image, 0, 0);
        }
      }
    }
  }
}
