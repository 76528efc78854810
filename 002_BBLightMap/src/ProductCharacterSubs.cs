/// <summary>
/// A character card bound to a character product: shows the product's name.
/// </summary>
public class ProductCharacterSubs : ASubscriber
{
	public UILabel nameLabel;

	protected internal override void Show()
	{
		nameLabel.text = (iValue as IProductValue).ProductName;
	}
}
