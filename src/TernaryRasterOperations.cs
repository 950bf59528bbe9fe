namespace D2DBench
{
	/// <summary>
	/// BitBltのラスタオペレーション
	/// </summary>
	internal enum TernaryRasterOperations
	{
		/// <summary>
		/// コピー元をそのままコピー
		/// </summary>
		SRCCOPY = 0x00CC0020
	}
}
