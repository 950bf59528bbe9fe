/*
 * Benchmarks solid rectangle fills. The constructor reads the resource image's size for the area
 * figure, and Init picks a Direct2D or GDI renderer. Exec fills loopCount 256-pixel squares at
 * random positions and colors within one frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace D2DBench
{
    /// <summary>
    /// 塗りつぶし
    /// </summary>
    internal class Method3 : IBench, IDisposable
    {
        public int fillAreaSize
        {
            // The reported area is the resource image's pixel count times loopCount, not the size
            // of the squares filled in Exec.
            get { return bmpSize.Width * bmpSize.Height * this.loopCount; }
        }
        public string methodName
        {
            get { return "塗りつぶし"; }
        }

        public int loopCount { get; set; }

		private IRender d2d;
		private Size ClientSize;
		private Random rnd;

        private Size bmpSize;

        public Method3()
        {
            // Each read of the resource makes a new Bitmap, so the one read only for its size is disposed.
            using (Bitmap image = Properties.Resources.image)
                bmpSize = image.Size;
        }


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
			    int x = rnd.Next(ClientSize.Width);
			    int y = rnd.Next(ClientSize.Height);
			    // With GDI, FillRectangle adds one to the far edges, so each fill covers 257 by
			    // 257 pixels.
			    d2d.FillRectangle(x, y, x + 256, y + 256, rnd.Next(d2d.ColorCount-1));
			}
			d2d.EndDraw();
		}

		public void Dispose()
		{
			d2d.Dispose();
		}
	}
}
