using System.Text;

/// <summary>
/// One shared builder for names made of parts ("ErrorPacketType_" + 12 + "_Error_" + …), so the parts
/// are joined without a new string for each: Init starts a name, Append adds a part, ToPoolString
/// reads the name. Not for two names at once.
/// </summary>
public static class StringPooler
{
    static readonly StringBuilder builder_ = new StringBuilder();

    public static void Init(string start)
    {
        builder_.Length = 0;
        builder_.Append(start);
    }

    public static void Append(int value)
    {
        builder_.Append(value);
    }

    public static void Append(string value)
    {
        builder_.Append(value);
    }

    public static string ToPoolString()
    {
        return builder_.ToString();
    }
}
