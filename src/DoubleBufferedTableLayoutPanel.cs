/*
 * TableLayoutPanel with double buffering switched on to reduce repaint flicker.
 */
using System.Windows.Forms;

namespace MediaSync;

public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
{
    public DoubleBufferedTableLayoutPanel() => DoubleBuffered = true;
}
