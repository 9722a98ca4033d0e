/// <summary>
/// Array helper used on the saved int lists and on skill arrays.
/// </summary>
public static class ArrayExtension {

	/// <summary>
	/// A new array of length n+1 with item appended; the source is left as it is, so callers keep
	/// the result. Works on empty arrays.
	/// </summary>
	public static T[] AddItemToArray<T>(this T[] source, T item) {
		T[] result = new T[source.Length + 1];
		source.CopyTo(result, 0);
		result[source.Length] = item;
		return result;
	}
}
