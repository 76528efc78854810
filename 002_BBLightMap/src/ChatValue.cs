/// <summary>The last battle chat emoticon: its 1-based id (0 none) and its auto type.</summary>
public class ChatValue : ASingleValue, IChatValue
{
	public int ChatId_;
	public int ChatId { get { return ChatId_; } }
	public int AutoType_;
	public int AutoType { get { return AutoType_; } }
}
