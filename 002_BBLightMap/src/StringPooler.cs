using System.Text;

/// <summary>
/// One shared string builder for paths and names: Init starts a new string, Append adds to it and
/// ToPoolString reads it.
/// </summary>
public static class StringPooler
{
	private static StringBuilder	builder_	= new StringBuilder();

	public static void Init(string str)
	{
		builder_.Length = 0;
		builder_.Append(str);
	}

	public static void Append(string str)
	{
		builder_.Append(str);
	}

	public static void Append(int value)
	{
		builder_.Append(value);
	}

	public static string ToPoolString()
	{
		return builder_.ToString();
	}
}
