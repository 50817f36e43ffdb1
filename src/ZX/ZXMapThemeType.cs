namespace ZX
{
	/// <summary>
	/// Byte-backed; None is 0, themes follow in declaration order.
	/// </summary>
	public enum ZXMapThemeType : byte
	{
		None,
		BR,
		TM,
		AL,
		DS,
		FA,
		VO,
		/// <summary>
		/// Not a theme: the map drawer keeps its last concrete theme.
		/// </summary>
		Random
	}
}
