namespace Game.Persistence
{
	internal static class ArrayUtil
	{
		/// <summary>
		/// Whether two index vectors are equal, element by element.
		/// </summary>
		public static bool IndicesEqual(int[] a, int[] b)
		{
			if (a == b)
			{
				return true;
			}
			if (a == null || b == null || a.Length != b.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
