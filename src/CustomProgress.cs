/*
 * A progress bar that paints itself: the system bar chrome, then a filled chunk area in proportion
 * to Value over Maximum, then centred monospace text. The text is the Text property, or a rounded
 * percentage when Text is empty. Double buffering reduces flicker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaSync;

public class CustomProgress : ProgressBar
{
    /// <summary>
    /// Overrides the base Text; when it is empty, painting shows a computed percentage instead.
    /// </summary>
    public override string Text { get; set; } = "";

    public CustomProgress()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        DoubleBuffered = true;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var rect = ClientRectangle;
        var g = e.Graphics;

        // Chrome
        ProgressBarRenderer.DrawHorizontalBar(g, rect);

        // Maximum is floored at 1 and Value clamped to 0..max, so the division never fails; for
        // example, Value 150 with Maximum 100 gives 100.
        int max = Math.Max(1, Maximum);
        int val = Math.Min(Math.Max(Value, 0), max);

        // Chunks
        if (val > 0 && rect.Width > 0)
        {
            int w = (int)Math.Round((val / (double)max) * rect.Width);
            // Keeps the rounded width inside the client area.
            w = Math.Min(Math.Max(w, 0), rect.Width);

            var fillRect = new Rectangle(rect.X, rect.Y, w, rect.Height);
            ProgressBarRenderer.DrawHorizontalChunks(g, fillRect);
        }

        // Don't draw text for the initial empty placeholder
        if (val == 0 && max == 100 && string.IsNullOrEmpty(Text))
            return;

        // Text
        string text = Text;
        if (string.IsNullOrEmpty(text))
        {
            int percent = (int)Math.Round((val / (double)max) * 100.0);
            text = percent + "%";
        }

        using var font = new Font(FontFamily.GenericMonospace, 10);
        var size = g.MeasureString(text, font);
        g.DrawString(
            text,
            font,
            Brushes.Black,
            (float)(Width / 2.0 - size.Width / 2),
            (float)(Height / 2.0 - size.Height / 2)
        );
    }
}
