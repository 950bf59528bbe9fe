/*
 * Implements IRender with a Direct2D window render target drawn straight onto a control's window
 * handle. The constructor builds the factory, the target, one solid brush per ColorTableGDI entry
 * and a DirectWrite text format, so every color number is just an index into brushes. Drawing
 * calls must come between BeginDraw and EndDraw. Load copies a GDI+ Bitmap into a Direct2D bitmap,
 * which the caller releases with UnLoad. Dispose frees the brushes and text format before the
 * factories and target they came from.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SharpDX.Mathematics.Interop;
using D2D = SharpDX.Direct2D1;
using DW = SharpDX.DirectWrite;

namespace D2DBench
{
	/// <summary>
	/// Direct2Dで描画
	/// </summary>
	internal class Direct2D : IDisposable, IRender
	{
		/// <summary>
		/// Direct2Dに読み込んだ画像
		/// </summary>
		private class D2DBitmap : IBitmap
		{
			/// <summary>
			/// The Direct2D bitmap is released by UnLoad, not by the renderer's Dispose.
			/// </summary>
			public D2D.Bitmap bmp;
			public int Width { get; set; }
			public int Height { get; set; }
		}

		/// <summary>
		/// GDIと同じ文字列
		/// </summary>
		private const string showStr = "D2DBenchMark";

		#region フィールド
		private D2D.Factory factory;
		private D2D.WindowRenderTarget target;
		private DW.Factory dwFactory;
		private DW.TextFormat textFormat;
		/// <summary>
		/// ColorTableGDIの色ごとのブラシ
		/// </summary>
		private D2D.SolidColorBrush[] brushes;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ターゲットDirect2Dを作成する
		/// </summary>
		/// <param name="ctrl">ターゲットのコントロール</param>
		/// <param name="size">描画する大きさ(ピクセル)</param>
		/// <param name="antialias">アンチエイリアスするか</param>
		public Direct2D(Control ctrl, Size size, bool antialias)
		{
			factory = new D2D.Factory();
			D2D.HwndRenderTargetProperties hwnd = new D2D.HwndRenderTargetProperties();
			hwnd.Hwnd = ctrl.Handle;
			hwnd.PixelSize = new SharpDX.Size2(size.Width, size.Height);
			target = new D2D.WindowRenderTarget(factory, new D2D.RenderTargetProperties(), hwnd);
			// The one antialias flag sets both modes: shapes get per-primitive or aliased, and
			// text gets default or aliased.
			target.AntialiasMode = antialias ? D2D.AntialiasMode.PerPrimitive : D2D.AntialiasMode.Aliased;
			target.TextAntialiasMode = antialias ? D2D.TextAntialiasMode.Default : D2D.TextAntialiasMode.Aliased;

			ColorTableGDI colors = new ColorTableGDI();
			brushes = new D2D.SolidColorBrush[colors.Count];
			for (int i = 0; i < colors.Count; i++)
			{
				Color c = colors[i];
				// GDI color bytes from 0 to 255 become floats from 0 to 1. For example, Orange
				// (255, 165, 0, 255) becomes (1, 0.647, 0, 1).
				brushes[i] = new D2D.SolidColorBrush(target, new RawColor4(c.R / 255f, c.G / 255f, c.B / 255f, c.A / 255f));
			}

			// The control's font size is in points, so the format scales it by 96/72. A 9-point
			// font gives 9 * 96 / 72 = 12.
			dwFactory = new DW.Factory();
			// GDIと同じく、ポイントを96DPIのピクセルにする
			textFormat = new DW.TextFormat(dwFactory, ctrl.Font.Name, ctrl.Font.Size * 96 / 72);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// リソースを解放
		/// </summary>
		public void Dispose()
		{
			// Brushes are created from the target, so they are released before target.Dispose runs
			// further down.
			foreach (D2D.SolidColorBrush brush in brushes)
			{
				brush.Dispose();
			}
			textFormat.Dispose();
			dwFactory.Dispose();
			target.Dispose();
			factory.Dispose();
		}
		#endregion

		#region 描画関数
		public void BeginDraw()
		{
			target.BeginDraw();
		}

		public void EndDraw()
		{
			target.EndDraw();
		}

		/// <summary>
		/// This equals the eleven table colors, so valid color numbers run from 0 to 10; any other
		/// number makes brushes[colorno] throw.
		/// </summary>
		public int ColorCount
		{
			get { return brushes.Length; }
		}

		/// <summary>
		/// LockBits asks for Format32bppPArgb, so GDI+ supplies premultiplied 32-bit pixels that
		/// match the B8G8R8A8 premultiplied format below. The buffer size is stride × height. The
		/// bits are unlocked only after the Direct2D bitmap has been built from Scan0.
		/// </summary>
		public IBitmap Load(Bitmap src)
		{
			// Direct2Dのビットマップには乗算済みアルファのBGRAで渡す
			BitmapData data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
			D2D.BitmapProperties props = new D2D.BitmapProperties(new D2D.PixelFormat(SharpDX.DXGI.Format.B8G8R8A8_UNorm, D2D.AlphaMode.Premultiplied));
			D2DBitmap bmp = new D2DBitmap();
			bmp.bmp = new D2D.Bitmap(target, new SharpDX.Size2(src.Width, src.Height), new SharpDX.DataPointer(data.Scan0, data.Stride * data.Height), data.Stride, props);
			bmp.Width = src.Width;
			bmp.Height = src.Height;
			src.UnlockBits(data);
			return bmp;
		}

		/// <summary>
		/// The cast throws InvalidCastException for any IBitmap that did not come from this class's
		/// Load.
		/// </summary>
		public void UnLoad(IBitmap bmp)
		{
			((D2DBitmap)bmp).bmp.Dispose();
		}

		public void DrawBitmap(IBitmap bmp, int left, int top, int right, int bottom)
		{
			// The arguments are edges, not a size. For example, left 10 and right 74 draw the
			// image 64 pixels wide, at full opacity and with nearest-neighbor scaling.
			target.DrawBitmap(((D2DBitmap)bmp).bmp, new RawRectangleF(left, top, right, bottom), 1.0f, D2D.BitmapInterpolationMode.NearestNeighbor);
		}

		public void FillRectangle(int left, int top, int right, int bottom, int colorno)
		{
			target.FillRectangle(new RawRectangleF(left, top, right, bottom), brushes[colorno]);
		}

		public void DrawRectangle(int left, int top, int right, int bottom, int colorno)
		{
			target.DrawRectangle(new RawRectangleF(left, top, right, bottom), brushes[colorno]);
		}

		public void DrawEllipse(int x, int y, int radiusX, int radiusY, int colorno)
		{
			// (x, y) is the center. The ellipse spans x - radiusX to x + radiusX.
			target.DrawEllipse(new D2D.Ellipse(new RawVector2(x, y), radiusX, radiusY), brushes[colorno]);
		}

		public void DrawRectangleByBrush(int left, int top, int right, int bottom, int colorno, int backcolorno)
		{
			// GDIのStrokeAndFillPathと同じく、backcolornoで塗ってからcolornoで縁を描く
			RawRectangleF rect = new RawRectangleF(left, top, right, bottom);
			target.FillRectangle(rect, brushes[backcolorno]);
			// The fill is drawn first so the outline stays on top of it.
			target.DrawRectangle(rect, brushes[colorno]);
		}

		/// <summary>
		/// The text is laid out in a 100×100 box whose top-left corner is (x, y).
		/// </summary>
		public void DrawString(int x, int y, int colorno)
		{
			// GDIと同じ矩形。クリップしないので、はみ出してもそのまま描く
			target.DrawText(showStr, textFormat, new RawRectangleF(x, y, x + 100, y + 100), brushes[colorno]);
		}
		#endregion
	}
}
