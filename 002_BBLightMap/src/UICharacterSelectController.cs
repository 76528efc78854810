using UnityEngine;

public class UICharacterSelectController : MonoBehaviour
{
    [SerializeField]
    private GameObject NotReadyObj;

    [SerializeField]
    private GameObject SelectCharacterEffObj;

    [SerializeField]
    private GameObject CharacterRoot;

    /// <summary>
    /// Moves the selection effect onto the card of the representative character and makes that card
    /// the selected one. It uses the card's first child position and skips cards with no product
    /// value. If no card matches, the effect and the selection stay where they were.
    /// </summary>
    void OnEnable()
    {
        M3_InteralPacketProvider.instance.OnSetInitDisplayCharacterRefresh();

        ICharacterValue repCharacter = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;

        ProductCharacterSubs[] subs = CharacterRoot.GetComponentsInChildren<ProductCharacterSubs>();

        for (int i = 0; i < subs.Length; ++i)
        {
            IProductValue pValue = subs[i].iValue as IProductValue;

            if (pValue == null)
            {
                continue;
            }
            if (pValue.CharIndex == repCharacter.CharIndex)
            {
                Transform subTrans = subs[i].transform.GetChild(0);

                SelectCharacterEffObj.transform.localPosition = subTrans.localPosition;
                // The card list (CharacterCardController) centres on this card.
                M3_InteralPacketProvider.instance.OnSelectCharacterCardIndex(i, repCharacter.SkinIndex);
                break;
            }
        }

        NotReadyObj.SetActive(false);
    }

    void OnDisable()
    {
        M3_InteralPacketProvider.instance.OnSetInitDisplayCharacterRefresh();
    }

    public void SelectCharacter(GameObject obj)
    {
        SelectCharacterEffObj.transform.localPosition = obj.transform.localPosition;
    }
}
