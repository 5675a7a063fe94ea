/*
 * Renders CustomProgress bars into a 200 by 24 bitmap and inspects the middle strip, where text is
 * drawn, to check the fill, the percentage label, the caption text and the blank default. It then
 * checks by reflection that both panel types turn on double buffering.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MediaSync;
using Xunit;

public class ControlTests
{
    static Bitmap Paint(CustomProgress bar)
    {
        bar.Size = new Size(200, 24);
        bar.CreateControl();
        var bmp = new Bitmap(200, 24);
        bar.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 24));
        return bmp;
    }

    // The pixels of the bar's middle, where the text is centred.
    static Color[] Middle(Bitmap bmp) =>
        (from y in Enumerable.Range(4, 16) from x in Enumerable.Range(70, 60) select bmp.GetPixel(x, y)).ToArray();

    /// <summary>
    /// Text shows up as near-black pixels, so brightness below 0.2 counts them, and zero means
    /// nothing was written in the middle.
    /// </summary>
    static int Dark(Bitmap bmp) => Middle(bmp).Count(c => c.GetBrightness() < 0.2);

    [Fact]
    public void FillsInProportionAndCentresTheRoundedPercentage()
    {
        using var bmp = Paint(new CustomProgress { Maximum = 3, Value = 1 });
        // Value 1 of 3 ends the fill at x 67 of 200.
        Assert.NotEqual(bmp.GetPixel(60, 12), bmp.GetPixel(75, 12));
        Assert.NotEqual(0, Dark(bmp));
        using var expected = Paint(new CustomProgress { Maximum = 3, Value = 1, Text = "33%" });
        // 1 of 3 is 33.3 percent, so the default label must match a bar given the text 33% pixel
        // for pixel.
        Assert.Equal(Middle(expected), Middle(bmp));
    }

    [Fact]
    public void PaintsTextInsteadOfThePercentage()
    {
        using var percent = Paint(new CustomProgress { Maximum = 10, Value = 7 });
        using var caption = Paint(new CustomProgress { Maximum = 10, Value = 7, Text = "7 of 10 files" });
        Assert.NotEqual(0, Dark(caption));
        Assert.NotEqual(Middle(percent), Middle(caption));
    }

    [Fact]
    public void PaintsNoTextForTheEmptyPlaceholder()
    {
        using var bmp = Paint(new CustomProgress());
        Assert.Equal(0, Dark(bmp));
    }

    [Theory]
    [InlineData(typeof(DoubleBufferedPanel))]
    [InlineData(typeof(DoubleBufferedTableLayoutPanel))]
    public void PanelsAreDoubleBuffered(Type type)
    {
        // DoubleBuffered is protected on Control, hence the non-public lookup.
        var doubleBuffered = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.True((bool)doubleBuffered.GetValue(Activator.CreateInstance(type)));
    }
}
