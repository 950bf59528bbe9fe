using System;
using System.Windows.Forms;

namespace D2DBench
{
	/// <summary>
	/// ベンチマーク一つ分
	/// </summary>
	internal interface IBench : IDisposable
	{
		/// <summary>
		/// 1フレームで塗るピクセル数。塗らないものは0
		/// </summary>
		int fillAreaSize { get; }

		string methodName { get; }

		/// <summary>
		/// 1フレームで描く図形の数
		/// </summary>
		int loopCount { get; set; }

		void Init(Control ctrl, bool antialias, RenderMethod method);

		/// <summary>
		/// 1フレーム描画
		/// </summary>
		void Exec();
	}
}
