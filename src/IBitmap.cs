namespace D2DBench
{
	/// <summary>
	/// 描画エンジンに読み込んだ画像
	/// </summary>
	internal interface IBitmap
	{
		int Width { get; }
		int Height { get; }
	}
}
