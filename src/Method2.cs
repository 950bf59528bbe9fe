/*
 * Benchmarks outline-only rectangles. Init picks a Direct2D or GDI renderer for the control and
 * keeps the client size, so it must run before Exec. Exec then draws loopCount squares at random
 * positions inside one BeginDraw/EndDraw frame, and Dispose releases the renderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D2DBench
{
    internal class Method2 : IBench, IDisposable
    {
        public int fillAreaSize
        {
            get { return 0; }
        }

        public string methodName
        {
            get { return "四角形"; }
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

			if(method == RenderMethod.Direct2D)
			{
				this.d2d = new Direct2D(ctrl,ClientSize,antialias);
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

			for (int i = 0; i < this.loopCount;i++)
			{
                // Top-left corners fall anywhere in the client area, so squares often extend past
                // the right or bottom edge.
                int x = rnd.Next(ClientSize.Width);
                int y = rnd.Next(ClientSize.Height);
				// The color index is drawn from 0 to ColorCount - 2.
				d2d.DrawRectangle(x, y, x + Height, y + Height, rnd.Next(d2d.ColorCount-1));
			}
			d2d.EndDraw();
		}

		public  void Dispose()
		{
			d2d.Dispose();
		}
	}
}
