/*
 * Benchmarks filled and outlined rectangles. Init picks a Direct2D or GDI renderer, then Exec
 * draws loopCount 256-pixel squares at random positions, each with a random outline color and a
 * random fill color, inside one frame. Dispose releases the renderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D2DBench
{
    /// <summary>
    /// 四角形描画2
    /// </summary>
    internal class Method6 : IBench, IDisposable
    {
        public int fillAreaSize
        {
            get { return 0; }
        }

        public string methodName
        {
            get { return "四角形2"; }
        }

        public int loopCount { get; set; }

        /// <summary>
        /// Used as both the width and the height of each square.
        /// </summary>
        private const int Height = 256;

        private IRender d2d;
        private Size ClientSize;
        private Random rnd;

        public void Init(Control ctrl, bool antialias, RenderMethod method)
        {
            this.ClientSize = ctrl.ClientSize;

            if (method == RenderMethod.Direct2D)
            {
                this.d2d = new Direct2D(ctrl, ClientSize, antialias);
            }
            else
            {
                this.d2d = new GDI(ctrl);
            }
            this.rnd = new Random();
        }

        public void Exec()
        {
            d2d.BeginDraw();

            for (int i = 0; i < this.loopCount; i++)
            {
                int x = rnd.Next(ClientSize.Width);
                int y = rnd.Next(ClientSize.Height);
                // The outline and fill colors are drawn independently from 0 to ColorCount - 2, so
                // they can coincide.
                d2d.DrawRectangleByBrush(x, y, x + Height, y + Height, rnd.Next(d2d.ColorCount - 1), rnd.Next(d2d.ColorCount - 1));
            }
            d2d.EndDraw();
        }

        public void Dispose()
        {
            d2d.Dispose();
        }
    }
}
