/*
 * Benchmarks outline circles. Init picks a Direct2D or GDI renderer and keeps the client size.
 * Exec draws loopCount circles of radius 128 centered at random points with random colors in one
 * BeginDraw/EndDraw frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D2DBench
{
    /// <summary>
    /// 円描画
    /// </summary>
    internal class Method5 : IBench, IDisposable
    {
        public int fillAreaSize
        {
            get { return 0; }
        }

        public string methodName
        {
            get { return "円"; }
        }

        public int loopCount { get; set; }
		
        private Size ClientSize;
		private Random rnd;
        private IRender d2d;
		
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
		public void Dispose()
		{
			d2d.Dispose();
		}
        public void Exec()
        {
            // A radius of 128 gives a 256-pixel bounding box, the same size as the squares in the
            // rectangle tests.
            int radius = 128;
            d2d.BeginDraw();
            for (int i = 0; i < loopCount; i++)
            {
                // Centers fall anywhere in the client area, so circles near the edges are partly
                // off-screen.
                d2d.DrawEllipse(rnd.Next(ClientSize.Width), rnd.Next(ClientSize.Height), radius, radius, rnd.Next(d2d.ColorCount - 1));
            }
            d2d.EndDraw();
        }
	}

}
