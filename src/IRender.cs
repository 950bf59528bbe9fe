/*
 * Common drawing contract for the GDI and Direct2D renderers. Rectangles are given as left, top,
 * right and bottom edges, and ellipses as a center and two radii. Color numbers run from 0 to
 * ColorCount - 1. A bitmap returned by Load must go back to UnLoad on the same renderer.
 */
using System;
using System.Drawing;

namespace D2DBench
{
	/// <summary>
	/// 描画エンジン。座標はピクセル、色はColorCount未満の番号
	/// </summary>
	internal interface IRender : IDisposable
	{
		void BeginDraw();
		void EndDraw();
		int ColorCount { get; }
		IBitmap Load(Bitmap src);
		void UnLoad(IBitmap bmp);
		void DrawBitmap(IBitmap bmp, int left, int top, int right, int bottom);
		void FillRectangle(int left, int top, int right, int bottom, int colorno);
		void DrawRectangle(int left, int top, int right, int bottom, int colorno);
		void DrawEllipse(int x, int y, int radiusX, int radiusY, int colorno);
		void DrawRectangleByBrush(int left, int top, int right, int bottom, int colorno, int backcolorno);
		void DrawString(int x, int y, int colorno);
	}
}
