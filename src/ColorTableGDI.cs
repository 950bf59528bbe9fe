/*
 * A fixed table of eleven GDI colors shared by every instance, so a color number means the same
 * color in every renderer.
 */
using System.Drawing;

namespace D2DBench
{
	/// <summary>
	/// 描画に使う色の表
	/// </summary>
	internal class ColorTableGDI
	{
		private static readonly Color[] table =
		{
			Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
			Color.Orange, Color.Purple, Color.Gray, Color.White, Color.Black
		};

		public int Count
		{
			get { return table.Length; }
		}

		public Color this[int index]
		{
			get { return table[index]; }
		}
	}
}
