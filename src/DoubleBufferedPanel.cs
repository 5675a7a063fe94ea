/*
 * Panel with double buffering switched on to reduce repaint flicker.
 */
using System.Windows.Forms;

namespace MediaSync;

public class DoubleBufferedPanel : Panel
{
    public DoubleBufferedPanel() => DoubleBuffered = true;
}
