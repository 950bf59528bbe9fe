/*
 * Benchmark that draws loopCount strings at random positions in random colors through Direct2D or
 * GDI, as picked in Init; Init must run before Exec, and Dispose releases the renderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace D2DBench {
	class Method1 : IBench {
		IRender d2d;
		Size ClientSize;
		Random rnd;

		public int fillAreaSize {
			get { return 0; }
		}
		public string methodName {
			get { return "文字列"; }
		}
		public int loopCount { get; set; }

		public void Init(Control ctrl, bool antialias, RenderMethod method) {
			ClientSize = ctrl.ClientSize;

			switch (method) {
				case RenderMethod.Direct2D:
					d2d = new Direct2D(ctrl, ClientSize, antialias);
					break;

				default:
					d2d = new GDI(ctrl);
					break;
			}

			rnd = new Random();
		}
		public void Exec() {
			d2d.BeginDraw();
			for (int i = 0; i < this.loopCount; i++) {
				// Next(n) returns 0 to n-1, so an 800-wide client gives x from 0 to 799.
				d2d.DrawString(rnd.Next(ClientSize.Width), rnd.Next(ClientSize.Height), rnd.Next(d2d.ColorCount-1));				
			}
			d2d.EndDraw();
		}
		public void Dispose() {
			d2d.Dispose();
		}
	}
}
