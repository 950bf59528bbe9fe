/*
 * Benchmarks bitmap copies. Init picks a renderer and loads the resource image through it once.
 * Exec copies that image to loopCount random positions within one frame, and Dispose unloads the
 * bitmap before disposing the renderer that created it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D2DBench
{
    /// <summary>
    /// BitBlt
    /// </summary>
    internal class Method4 : IBench, IDisposable
    {
        public int fillAreaSize
        {
            // Total copied pixels, for example a 64 by 64 image with loopCount 100 gives 409,600.
            get { return this.bmp.Width * this.bmp.Height * this.loopCount; }
        }

        public string methodName
        {
            get { return "BitBlt"; }
        }

        public int loopCount { get; set; }
		
        private Size ClientSize;
		private Random rnd;
        private IRender d2d;
        private IBitmap bmp;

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

            // The image is loaded once here and reused by every Exec call.
            bmp = d2d.Load(Properties.Resources.image);
			this.rnd = new Random();
		}

		public void Dispose()
		{
            // The bitmap is released through the renderer that loaded it, so this must happen
            // before the renderer is disposed.
            d2d.UnLoad(bmp);
			d2d.Dispose();
		}


		public void Exec()
		{
            d2d.BeginDraw();

			for (int i = 0; i < this.loopCount; i++)
			{
				int left = rnd.Next(ClientSize.Width);
				int top = rnd.Next(ClientSize.Height);
                // The right and bottom corners equal the image size, so each copy is unscaled.
                d2d.DrawBitmap(bmp, left, top, left + bmp.Width, top + bmp.Height);
            }

            d2d.EndDraw();
		}

	}

}
