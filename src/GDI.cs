/// <summary>
/// D2DBench
/// </summary>
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace D2DBench
{

	/// <summary>
	/// GDIで描画
	/// </summary>
	internal class GDI : IDisposable, IRender
	{
		#region P/Invoke

		/// <summary>
		/// Matches the Win32 SIZE layout: two ints, width then height. It is used only as the out
		/// parameter of GetTextExtentExPoint.
		/// </summary>
		private struct SIZE
		{

			public int cx;
			public int cy;

			public SIZE(int cx, int cy)
			{
				this.cx = cx;
				this.cy = cy;
			}
		}

		/// <summary>
		/// Marshalling follows the order of the field declarations below (left, top, right,
		/// bottom), not the constructor's parameter order.
		/// </summary>
		private struct RECT
		{
			public RECT(int left, int top, int right, int bottom)
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			public int left;
			public int top;
			public int right;
			public int bottom;

		}
		/// <summary>
		/// The fixed text that DrawString renders; its length is passed to ExtTextOut as the
		/// character count.
		/// </summary>
		private const string showStr = "D2DBenchMark";

		/// <summary>
		/// GDI objects returned by the Create calls below must be freed with DeleteObject, and DCs
		/// from CreateCompatibleDC must be freed with DeleteDC.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static IntPtr CreateSolidBrush(UInt32 crColor);

		[DllImport("gdi32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		extern static UInt32 SetTextColor(IntPtr hdc, int crColor);

		[DllImport("gdi32.dll")]
		[SuppressUnmanagedCodeSecurity()]
		extern static UInt32 SetBkColor(IntPtr hdc, int crColor);

		[DllImport("gdi32.dll", SetLastError =false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static IntPtr SelectObject(IntPtr hdc,IntPtr hgdiobj);

		[DllImport("gdi32.dll", SetLastError = false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError = false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static bool GetTextExtentExPoint(IntPtr hdc, [MarshalAs(UnmanagedType.LPWStr)] string lpszStr, int cchString, int nMaxExtent, out int lpnFit, int[] alpDx, out SIZE lpSize);

		[DllImport("gdi32.dll", SetLastError =false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static bool Rectangle(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

		/// <summary>
		/// Serves two purposes: drawing text, and, with ETO_OPAQUE and an empty string, filling a
		/// rectangle with the DC's background color.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError =false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static bool ExtTextOut(IntPtr hdc, int X, int Y, uint fuOptions, [In] ref RECT lprc, [MarshalAs(UnmanagedType.LPWStr)] string lpString, uint cbCount, [In] int[] lpDx);

		[DllImport("gdi32.dll", SetLastError = false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static IntPtr CreatePen(PenStyle fnPenStyle, int nWidth, uint crColor);

		[DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError = false)]
		[SuppressUnmanagedCodeSecurity()]
		extern static IntPtr CreateFont(int nHeight, int nWidth, int nEscapement, int nOrientation, FontWeight fnWeight, uint fdwItalic, uint fdwUnderline, uint fdwStrikeOut, FontCharSet fdwCharSet, FontPrecision fdwOutputPrecision, FontClipPrecision fdwClipPrecision, FontQuality fdwQuality, FontPitchAndFamily fdwPitchAndFamily, string lpszFace);

		/// <summary>
		/// Copies a block of pixels between two DCs; the raster operation value comes from
		/// TernaryRasterOperations.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError =true)]
		extern static int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

		[DllImport("gdi32.dll", SetLastError = true)]
		public extern static IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll", SetLastError = true)]
		public extern static IntPtr DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll", SetLastError = true)]
		public extern static IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll", SetLastError = true)]
        extern static bool Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        /// <summary>
        /// Shape calls made between BeginPath and EndPath are recorded into the DC's path instead
        /// of being drawn, and StrokeAndFillPath then renders that path.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        extern static bool BeginPath(IntPtr hdc);

        [DllImport("gdi32.dll", SetLastError = true)]
        extern static bool EndPath(IntPtr hdc);

        [DllImport("gdi32.dll", SetLastError = true)]
        extern static bool StrokeAndFillPath(IntPtr hdc);


        /// <summary>
        /// Returns shared system objects, such as the hollow brush used by the outline-only draw
        /// methods.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        extern static IntPtr GetStockObject( StockObjects fnObject);

		/// <summary>
		/// Values match the Win32 stock object indexes, and HOLLOW_BRUSH is an alias of NULL_BRUSH.
		/// </summary>
		public enum StockObjects
		{
			WHITE_BRUSH = 0,
			LTGRAY_BRUSH,
			GRAY_BRUSH,
			DKGRAY_BRUSH,
			BLACK_BRUSH,
			NULL_BRUSH,
			HOLLOW_BRUSH = NULL_BRUSH,
			DC_BRUSH = 18,
			DC_PEN
		}

		#endregion

		#region 列挙
		/// <summary>
		/// ExtTextOut option flags; only ETO_NONE and ETO_OPAQUE are passed in this class.
		/// </summary>
		[FlagsAttribute]
		enum ETOOptions : uint
		{
			ETO_NONE = 0,
			ETO_OPAQUE = 0x0002,
			ETO_CLIPPED = 0x0004,
			ETO_GLYPH_INDEX = 0x0010,
			ETO_RTLREADING = 0x0800,
			ETO_NUMERICSLOCAL = 0x0400,
			ETO_NUMERICSLATIN = 0x0800,
			ETO_IGNORELANGUAGE = 0x1000,
			ETO_PDY = 0x2000
		}

		/// <summary>
		/// ペンの属性を指定する列挙型
		/// </summary>
		[FlagsAttribute()]
		private enum PenStyle
		{
			PS_SOLID = 0,
			PS_DASH = 1,
			PS_DOT = 2,
			PS_DASHDOT = 3,
			PS_DASHDOTDOT = 4,
			PS_NULL = 5,
			PS_INSIDEFRAME = 6,
			PS_USERSTYLE = 7,
			PS_ALTERNATE = 8,
			/// <summary>
			/// The low hex digit selects the dash style and the next digits select end cap, join
			/// and pen type. Each mask isolates one of these groups.
			/// </summary>
			PS_STYLE_MASK = 0x0000000F,
			PS_ENDCAP_ROUND = 0x00000000,
			PS_ENDCAP_SQUARE = 0x00000100,
			PS_ENDCAP_FLAT = 0x00000200,
			PS_ENDCAP_MASK = 0x00000F00,
			PS_JOIN_ROUND = 0x00000000,
			PS_JOIN_BEVEL = 0x00001000,
			PS_JOIN_MITER = 0x00002000,
			PS_JOIN_MASK = 0x0000F000,
			PS_COSMETIC = 0x00000000,
			PS_GEOMETRIC = 0x00010000,
			PS_TYPE_MASK = 0x000F0000
		}

		[FlagsAttribute()]
		enum FontCharSet
		{
			ANSI_CHARSET = 0,
			DEFAULT_CHARSET = 1,
			SYMBOL_CHARSET = 2,
			SHIFTJIS_CHARSET = 128,
			HANGEUL_CHARSET = (129),
			HANGUL_CHARSET = (129),
			GB2312_CHARSET = (134),
			CHINESEBIG5_CHARSET = (136),
			OEM_CHARSET = (255),
			JOHAB_CHARSET = (130),
			HEBREW_CHARSET = (177),
			ARABIC_CHARSET = (178),
			GREEK_CHARSET = (161),
			TURKISH_CHARSET = (162),
			VIETNAMESE_CHARSET = (163),
			THAI_CHARSET = (222),
			EASTEUROPE_CHARSET = (238),
			RUSSIAN_CHARSET = (204),
			MAC_CHARSET = (77),
			BALTIC_CHARSET = (186),
		};

		[FlagsAttribute()]
		enum FontClipPrecision
		{
			CLIP_DEFAULT_PRECIS = 0,
			CLIP_CHARACTER_PRECIS = 1,
			CLIP_STROKE_PRECIS = 2,
			CLIP_MASK = 0xf,
			CLIP_LH_ANGLES = (1 << 4),
			CLIP_TT_ALWAYS = (2 << 4),
			CLIP_DFA_DISABLE = (4 << 4),
			CLIP_EMBEDDED = (8 << 4),
		};

		[FlagsAttribute()]
		enum FontPitchAndFamily
		{
			DEFAULT_PITCH = 0,
			FIXED_PITCH = 1,
			VARIABLE_PITCH = 2,
			FF_DONTCARE = (0 << 4),
			FF_ROMAN = (1 << 4),
			FF_SWISS = (2 << 4),
			FF_MODERN = (3 << 4),
			FF_SCRIPT = (4 << 4),
			FF_DECORATIVE = (5 << 4),
		};

		[FlagsAttribute()]
		enum FontPrecision
		{
			OUT_DEFAULT_PRECIS = 0,
			OUT_STRING_PRECIS = 1,
			OUT_CHARACTER_PRECIS = 2,
			OUT_STROKE_PRECIS = 3,
			OUT_TT_PRECIS = 4,
			OUT_DEVICE_PRECIS = 5,
			OUT_RASTER_PRECIS = 6,
			OUT_TT_ONLY_PRECIS = 7,
			OUT_OUTLINE_PRECIS = 8,
			OUT_SCREEN_OUTLINE_PRECIS = 9,
			OUT_PS_ONLY_PRECIS = 10,

		};

		[FlagsAttribute()]
		enum FontQuality
		{
			DEFAULT_QUALITY = 0,
			DRAFT_QUALITY = 1,
			PROOF_QUALITY = 2,
			NONANTIALIASED_QUALITY = 3,
			ANTIALIASED_QUALITY = 4,
			CLEARTYPE_QUALITY = 5,
			CLEARTYPE_NATURAL_QUALITY = 6
		};

		[FlagsAttribute()]
		enum FontWeight
		{
			FW_DONTCARE = 0,
			FW_THIN = 100,
			FW_EXTRALIGHT = 200,
			FW_LIGHT = 300,
			FW_NORMAL = 400,
			FW_MEDIUM = 500,
			FW_SEMIBOLD = 600,
			FW_BOLD = 700,
			FW_EXTRABOLD = 800,
			FW_HEAVY = 900,
		};
		#endregion

		#region フィールド
		/// <summary>
		/// Graphics of the target control; it hands out frontdc, which stays checked out until
		/// Dispose.
		/// </summary>
		private Graphics frontgrp = null;
		/// <summary>
		/// The client area is captured once at construction. The back buffer and every EndDraw copy
		/// use this size, so later resizing of the control is not reflected.
		/// </summary>
		private System.Drawing.Rectangle ClientRect = System.Drawing.Rectangle.Empty;
		/// <summary>
		/// The palette that the colorno arguments index into; ColorCount reports its size.
		/// </summary>
		private ColorTableGDI colors = new ColorTableGDI();
		private IntPtr frontdc;
		/// <summary>
		/// A memory DC that exists only between BeginDraw and EndDraw; every drawing method draws
		/// into it.
		/// </summary>
		private IntPtr backdc;
		/// <summary>
		/// An off-screen bitmap that is selected into backdc each frame and keeps its contents from
		/// one frame to the next.
		/// </summary>
		private IntPtr backbmp;
		/// <summary>
		/// The control's font; DrawString turns it into a GDI font on each call.
		/// </summary>
		private Font font=null;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// ターゲットGDIを作成する
		/// </summary>
        /// <param name="ctrl">ターゲットのコントロール</param>
		public GDI(Control ctrl)
		{
            ClientRect = ctrl.ClientRectangle;
            font = ctrl.Font;

            // The HDC obtained here is held for the object's whole lifetime and handed back in
            // Dispose, because GetHdc and ReleaseHdc must be paired.
            frontgrp = ctrl.CreateGraphics();
            frontdc = frontgrp.GetHdc();
            // The bitmap is made compatible with the window DC, not a memory DC, so it has the
            // screen's color format; a bitmap compatible with a fresh memory DC would be
            // monochrome.
            backbmp = CreateCompatibleBitmap(frontdc, ClientRect.Width, ClientRect.Height);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// リソースを解放
		/// </summary>
		public void Dispose()
		{
			DeleteObject(backbmp);
			// ReleaseHdc must come before disposing the Graphics that handed out the DC.
			frontgrp.ReleaseHdc(frontdc);
			frontgrp.Dispose();
		}
		#endregion

		#region 描画関数
		public void BeginDraw()
		{
			// A new memory DC is made for each frame. Every draw method uses backdc, so BeginDraw
			// must come before them and EndDraw after them.
			backdc = CreateCompatibleDC(frontdc);
			SelectObject(backdc, backbmp);
		}

		public void EndDraw()
		{
			// Copies the whole back buffer to the window in one call, so a half-drawn frame never
			// appears on screen; SRCCOPY replaces the destination pixels.
			BitBlt(frontdc, 0, 0, ClientRect.Width, ClientRect.Height, backdc, 0, 0, (int)TernaryRasterOperations.SRCCOPY);
			// Deleting the memory DC ends the frame, and backdc must not be used again until the
			// next BeginDraw.
			DeleteDC(backdc);
		}

		public int ColorCount
		{
			get { return colors.Count; }
		}

		public IBitmap Load(Bitmap src)
		{
			// GetHbitmap creates a separate GDI bitmap that this object then owns; UnLoad frees it
			// with DeleteObject.
			IntPtr hbmp = src.GetHbitmap();
			Graphics grp = Graphics.FromImage(src);
			// The DC of the image's Graphics serves as the source DC, and DrawBitmap selects hbmp
			// into it only for the duration of each copy.
			IntPtr bmpdc = grp.GetHdc();

			// UnLoad releases all three resources handed to GDIBitmap here.
			return new GDIBitmap(hbmp, grp, bmpdc, src.Width, src.Height);
		}

		public void UnLoad(IBitmap bmp)
		{
			GDIBitmap target = (GDIBitmap)bmp;
			// Release order mirrors Load: the HDC goes back to its Graphics, then that Graphics is
			// disposed, then the GDI bitmap is deleted.
			target.bmpGrp.ReleaseHdc(target.bmpDC);
			target.bmpGrp.Dispose();
			DeleteObject(target.hbmp);
		}

		public void DrawBitmap(IBitmap bmp, int left, int top, int right, int bottom)
		{
			GDIBitmap gdibmp = (GDIBitmap)bmp;
			// Selecting hbmp makes it the source pixels of bmpDC, and the returned previous bitmap
			// is put back afterwards.
			IntPtr prebmp = SelectObject(gdibmp.bmpDC, gdibmp.hbmp);
			// Width and height come from the corners. For example, left 10 and right 74 copy 64
			// columns from the source origin; BitBlt does not stretch.
			BitBlt(backdc, left, top, right - left, bottom - top, gdibmp.bmpDC, 0, 0, (int)TernaryRasterOperations.SRCCOPY);
			SelectObject(gdibmp.bmpDC, prebmp);
		}

		public void FillRectangle(int left, int top, int right, int bottom, int colorno)
		{
			// SetBkColor returns the previous color; it is kept in cur and restored after the fill
			// so later text drawing is unaffected.
			int cur = (int)SetBkColor(backdc, ColorTranslator.ToWin32(colors[colorno]));
			// ExtTextOut treats the right and bottom edges as exclusive, so one is added to cover
			// the given corners inclusively: left 10 and right 20 fill 11 columns.
			RECT rect = new RECT(left, top, right + 1, bottom + 1);

            // With ETO_OPAQUE and an empty string, ExtTextOut only paints the rectangle in the
            // background color.
            ExtTextOut(backdc, rect.left, rect.top, (uint)ETOOptions.ETO_OPAQUE, ref rect, string.Empty, 0, null);
			SetBkColor(backdc, cur);
		}

        /// <summary>
        /// 四角形描画
        /// </summary>
        public void DrawRectangle(int left, int top, int right, int bottom, int colorno)
        {
            // The hollow brush leaves the interior unpainted, so Rectangle draws only the outline.
            IntPtr hollowbrush = GetStockObject(StockObjects.NULL_BRUSH);
            IntPtr prebrush = SelectObject(backdc, hollowbrush);

            // A 1-pixel solid pen in the chosen palette color; ToWin32 converts the Color to a
            // COLORREF.
            IntPtr pen = CreatePen(PenStyle.PS_SOLID, 1, (uint)ColorTranslator.ToWin32(colors[colorno]));
            IntPtr prepen = SelectObject(backdc, pen);

            // GDI's Rectangle excludes the right and bottom edges, so the outline spans right -
            // left pixels across.
            Rectangle(backdc, left, top, right, bottom);

            // The pen is deselected before DeleteObject because GDI does not delete an object that
            // is still selected into a DC.
            SelectObject(backdc, prepen);
            DeleteObject(pen);

            DeleteObject(hollowbrush);
            SelectObject(backdc, prebrush);
        }

        public void DrawEllipse(int x, int y, int radiusX, int radiusY, int colorno)
        {
            IntPtr hollowbrush = GetStockObject(StockObjects.NULL_BRUSH);
            IntPtr prebrush = SelectObject(backdc, hollowbrush);

            IntPtr pen = CreatePen(PenStyle.PS_SOLID, 1, (uint)ColorTranslator.ToWin32(colors[colorno]));
            IntPtr prepen = SelectObject(backdc, pen);

            // The bounding box is centered on (x, y): x 100 with radiusX 128 gives left -28 and
            // right 228.
            int left = x - radiusX;
            int top = y - radiusY;
            int right = x + radiusX;
            int bottom = y + radiusY;

            Ellipse(backdc, left, top, right, bottom);

            SelectObject(backdc, prepen);
            DeleteObject(pen);

            DeleteObject(hollowbrush);
            SelectObject(backdc, prebrush);
        }

        public void DrawEllipseByBrush(int x, int y, int radiusX, int radiusY, int colorno, int backcolorno)
        {

            // The brush fills the interior with backcolorno, while the pen selected later outlines
            // the shape with colorno.
            IntPtr brush = CreateSolidBrush((uint)ColorTranslator.ToWin32(colors[backcolorno]));
            IntPtr prebrush = SelectObject(backdc, brush);
            // Between BeginPath and EndPath, the Ellipse call only records its outline into the
            // DC's path; nothing is drawn yet.
            BeginPath(backdc);

            int left = x - radiusX;
            int top = y - radiusY;
            int right = x + radiusX;
            int bottom = y + radiusY;

            Ellipse(backdc, left, top, right, bottom);

            EndPath(backdc);

            // Selecting the pen after EndPath works because StrokeAndFillPath uses whichever pen
            // and brush are selected when it runs.
            IntPtr pen = CreatePen(PenStyle.PS_SOLID, 1, (uint)ColorTranslator.ToWin32(colors[colorno]));
            IntPtr prepen = SelectObject(backdc, pen);
            // Strokes the recorded path and fills its interior in one call, which also discards
            // the path.
            StrokeAndFillPath(backdc);

            SelectObject(backdc, prepen);
            DeleteObject(pen);

            // The brush is restored before it is freed, so both the pen and the brush are
            // deselected before deletion.
            SelectObject(backdc, prebrush);
            DeleteObject(brush);
        }

        public void DrawRectangleByBrush(int left, int top, int right, int bottom, int colorno, int backcolorno)
        {
            IntPtr brush = CreateSolidBrush((uint)ColorTranslator.ToWin32(colors[backcolorno]));
            IntPtr prebrush = SelectObject(backdc, brush);
            // Follows the same path sequence as DrawEllipseByBrush, with Rectangle recording a
            // four-sided path.
            BeginPath(backdc);
            Rectangle(backdc, left, top, right, bottom);
            EndPath(backdc);

            IntPtr pen = CreatePen(PenStyle.PS_SOLID, 1, (uint)ColorTranslator.ToWin32(colors[colorno]));
            IntPtr prepen = SelectObject(backdc, pen);
            StrokeAndFillPath(backdc);

            SelectObject(backdc, prepen);
            DeleteObject(pen);

            SelectObject(backdc, prebrush);
            DeleteObject(brush);
        }

		public void DrawString(int x, int y, int colorno)
		{
            int forecolor = ColorTranslator.ToWin32(colors[colorno]);
            // A GDI font is created from the control's font on every call and deleted at the end,
            // so each string pays the cost of creating a font.
            IntPtr hfont = GetHFont(font);

            IntPtr prefont = SelectObject(backdc, hfont);
            int textcolor = (int)SetTextColor(backdc, forecolor);
            // The previous text and background colors are kept so both can be restored after
            // drawing.
            int backcolor = (int)SetBkColor(backdc, 0x1);

            // ExtTextOut takes a rectangle here, but with ETO_NONE it neither clips nor fills the
            // text.
            RECT rect = new RECT(x, y, x + 100, y + 100);
            ExtTextOut(backdc, x, y, (uint)ETOOptions.ETO_NONE, ref rect, showStr, (uint)showStr.Length, null);

            SelectObject(backdc, prefont);
            DeleteObject(hfont);

            SetTextColor(backdc, textcolor);
            SetBkColor(backdc, backcolor);
		}

		#endregion

		#region フォント関係

		private IntPtr GetHFont(Font font)
		{
			// Converts points to pixels at 96 DPI; the negative sign requests that character
			// height rather than a cell height. For example, 9 pt gives 9 * 96 / 72 = 12, passed
			// as -12.
			int height = -(int)(font.Size * 96 / 72);
			// Width 0 lets GDI pick a width matching the height. The other arguments ask for a
			// normal-weight face named after the control's font.
			return
				CreateFont(height, 0, 0, 0, FontWeight.FW_NORMAL, 0, 0, 0, FontCharSet.DEFAULT_CHARSET, FontPrecision.OUT_DEFAULT_PRECIS, FontClipPrecision.CLIP_DEFAULT_PRECIS, FontQuality.DEFAULT_QUALITY, FontPitchAndFamily.DEFAULT_PITCH, font.Name);
		}
		#endregion
	}
}
