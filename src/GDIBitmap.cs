/*
 * Bundles the GDI resources of one loaded image, a bitmap handle plus a Graphics and its device
 * context, with the image size. The fields are public so the renderer can draw from them and free
 * them.
 */
using System;
using System.Drawing;

namespace D2DBench
{
	/// <summary>
	/// GDIに読み込んだ画像。GDI.UnLoadで解放する
	/// </summary>
	internal class GDIBitmap : IBitmap
	{
		public IntPtr hbmp;
		public Graphics bmpGrp;
		public IntPtr bmpDC;

		public GDIBitmap(IntPtr hbmp, Graphics bmpGrp, IntPtr bmpDC, int width, int height)
		{
			this.hbmp = hbmp;
			this.bmpGrp = bmpGrp;
			this.bmpDC = bmpDC;
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
	}
}
