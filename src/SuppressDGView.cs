/*
 * Turns on DoubleBuffered in the constructor, so every instance paints off-screen.
 */
using System.Windows.Forms;

namespace WG_Agent
{
    //每次清除並重新填入時不閃爍的DataGridView (Double Buffered)
    public class SuppressDGView : DataGridView
    {
        public SuppressDGView()
        {
            this.DoubleBuffered = true;
        }
    }
}
