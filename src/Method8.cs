/*
 * Benchmarks GDI bitmap drawing. Init captures the control's client size, creates the GDI wrapper
 * and loads the embedded image once. Each Exec then draws it 50 times at random spots between
 * BeginDraw and EndDraw, and Dispose frees the bitmap, then the wrapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace D2DBench
{
    class Method8 : IBench
    {
        GDI gdi;
        ColorTableGDI colors;

        Size ClientSize;
        Font font;

        private const string showStr = "D2DBenchMark";

        Size bmpSize;
        GDIBitmap bmp;

        public int fillAreaSize
        {
            // Pixel area of the bitmap times the 50 draws per Exec, so a 100x80 image gives
            // 400,000.
            get { return bmpSize.Width * bmpSize.Height * 50; }
        }

        public string methodName
        {
            get { return "GDIBitBlt"; }
        }

        public int loopCount { get; set; }

        public void Init(Control ctrl, bool antialias, RenderMethod method)
        {
            ClientSize = ctrl.ClientSize;
            gdi = new GDI(ctrl);
            colors = new ColorTableGDI();
            font = ctrl.Font;

            // Each read of the resource makes a new Bitmap, so it is read once for both the size and Load.
            Bitmap image = Properties.Resources.image;
            bmpSize = image.Size;
            bmp = (GDIBitmap)gdi.Load(image);

            ctrl.Show();
        }

        public void Exec()
        {
            Random random = new Random();

            gdi.BeginDraw();

            for (int i = 0; i < 50; i++)
            {
                // Next(n) returns 0 to n-1, so each top-left corner lands inside the client area,
                // but the bitmap may run past the right or bottom edge.
                int left = random.Next(ClientSize.Width);
                int top = random.Next(ClientSize.Height);

                gdi.DrawBitmap(bmp, left, top, left + bmpSize.Width, top + bmpSize.Height);
            }

            gdi.EndDraw();
        }

        public void Dispose()
        {
            // UnLoad goes through gdi, so it must run before gdi is disposed.
            gdi.UnLoad(bmp);
            gdi.Dispose();            
        }
    }
}
