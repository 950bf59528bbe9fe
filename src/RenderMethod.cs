namespace D2DBench
{
	/// <summary>
	/// 描画方法
	/// </summary>
	internal enum RenderMethod
	{
		GDI,
		Direct2D
	}
}
