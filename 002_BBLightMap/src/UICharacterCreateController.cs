/*
 * Runs first-time character creation. Start builds and lays out the free character cards, the
 * player enters a nickname and picks a character, and the tutorial confirm starts a strict chain
 * of server requests. Each step starts only when the previous reply is true: change the nickname,
 * buy the start character, load and select the first character, equip start weapons one at a time,
 * then load products, gift boxes, tourney, ranks and attendance. Any false reply disconnects and
 * clears the server-wait flag, and success ends on the main page after the characters' shout
 * animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICharacterCreateController : MonoBehaviour
{
    [SerializeField]
    private UIPageManager_M3 _pageManager;

    [SerializeField]
    private GameObject tutorialObj;

    [SerializeField]
    private GameObject characterCreateObj;

    [SerializeField]
    private GameObject _selectConfirmPop;

    [SerializeField]
    private GameObject _CharRoot;


    [SerializeField]
    private GameObject CharacterCardRootObject;

    [SerializeField]
    private GameObject CardOriginObj;

    [SerializeField]
    private UIScrollView CharScrollView;

    [SerializeField]
    private GameObject NickNamePopup;

    [SerializeField]
    private UIInput _NickName;

    [SerializeField]
    private GameObject _NickNameErrorObj;

    private static System.Action<bool> acb;

    /// <summary>
    /// Used by each failure branch of the setup chain. Each caller also clears the server-wait flag
    /// after calling it.
    /// </summary>
    void Disconnect()
    {
        BBNet.handler.OnDisConnect();
        M3_InteralPacketProvider.instance.OnDisconnect();
    }

    IEnumerator Start()
    {
        List<string> freeIDList = BBDataTable.DataTablePublisher.Instance.GetFreeProductCharacterIndex();

        Transform subTrans = CharacterCardRootObject.transform;

        // Adds one fewer card copy than the free character list holds, so 3 free characters add 2
        // copies. An empty list adds none.
        for (int i = 0; i < freeIDList.Count - 1; ++i)
        {
            GameObject card = Instantiate(CardOriginObj) as GameObject;
            Transform tr = card.transform;
            tr.parent = subTrans;
            tr.localScale = Vector3.one;
        }
        
        // Three frames pass before the grid is laid out and the cards, selection and display are
        // refreshed.
        yield return null;
        yield return null;
        yield return null;
        UIGrid grid = CharacterCardRootObject.GetComponent<UIGrid>();
        grid.Reposition();
        M3_InteralPacketProvider.instance.OnCharacterCardRefresh();
        UICharacterManager.instance.OnInitSelectCharacter();
        uint startSkin = UICharacterManager.instance.selectCard.StartSkin;
        // The first card (index 0) starts selected, shown in its start skin.
        M3_InteralPacketProvider.instance.OnSelectCharacterCardIndex(0, startSkin);
        M3_InteralPacketProvider.instance.OnSetInitCharacterCreateDisplayCharacterRefresh();

        CharScrollView.enabled = true;
        freeIDList.Clear();

        _pageManager.ChangeCharacterPage();

        tutorialObj.SetActive(true);
    }

    

    public void OnClickCharacterSelectButton()
    {
        _selectConfirmPop.SetActive(true);
    }

    public void OnClickCencleBtn()
    {
        _selectConfirmPop.SetActive(false);
    }

    public void OnClickCharacterBuyConfirmBtn()
    {
        _selectConfirmPop.SetActive(false);
        // Closing the confirm box hands control to the tutorial by enabling its Progress_1 event
        // object.
        UITutorialProgressHandler.Instance.SetActiveEventObject("Progress_1", true);
    }


    public void OnClickTutorialBuyCharacterConfirmBtn()
    {
        // Starts the server chain: nickname, character purchase, then the account data loads that
        // end on the main page.
        SetNickName();
    }

    public void OnClickSetNickNameBtn()
    {
        string nickName = _NickName.value;

        int len = System.Text.Encoding.Default.GetBytes(nickName).Length;

        // A name whose byte count in the platform default encoding equals its character count may
        // have 2 to 14 characters. A name with any multi-byte character may have only 2 to 7.
        if (len == nickName.Length)
        {
            if (nickName.Length < 2 || nickName.Length > 14)
            {
                _NickNameErrorObj.SetActive(true);
                return;
            }
        }
        else
        {
            if (nickName.Length < 2 || nickName.Length > 7)
            {
                _NickNameErrorObj.SetActive(true);
                return;
            }
        }

        // A valid name moves the tutorial to step 1 and swaps the nickname popup for character
        // creation. The name is sent to the server later, by SetNickName.
        UITutorialProgressHandler.Instance.StartTutorialStep(1);

        NickNamePopup.SetActive(false);
        characterCreateObj.SetActive(true);
    }

    /// <summary>
    /// /////////////////////////////  qa 용 //////////////////////////////
    /// </summary>
    public void AutoTestCharacterBuy()
    {
        // Test path: buys a fixed product and joins the setup chain at GetCharacterList. A false
        // result ends the chain here.
        M3_InteralPacketProvider.instance.OnServerWait(true);

        ICharacterCardValue c = UICharacterManager.instance.selectCard;

        BBNet.handler.ReqBuyProduct( 2001, 0, 0, 0, 0, 0,
            (result) =>
            {
                if (result)
                {
                    GetCharacterList();
                }
            });
    }

    void SetNickName()
    {
        string newName = _NickName.value;

        // The wait flag set here stays on through the whole chain. It is cleared only in
        // CheckDailyAttend or in a failure branch.
        M3_InteralPacketProvider.instance.OnServerWait(true);

        BBNet.handler.ReqChangeNicknameRes(newName, 
        (result) => 
        {
            if ( result )
            {
                // The new name is applied locally only after the server accepts it.
                M3_InteralPacketProvider.instance.OnChangeNickName(newName);

                BuyCharacter();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void BuyCharacter()
    {
        ICharacterCardValue cValue = UICharacterManager.instance.selectCard;
        // The product bought is looked up in the data table from the selected card's index.
        BBNet.handler.ReqBuyProduct(BBDataTable.DataTablePublisher.Instance.GetStartCharcterProductIdx(cValue.Index), 0, 0, 0, 0, 0,
        (result) =>
        {
            if (result)
            {
                // Logs an app event named after the chosen character's index.
                FacebookManager.instance.SetLogAppEvents("FirstChar_" + cValue.Index);
                GetCharacterList();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void GetCharacterList()
    {
        BBNet.handler.ReqCharacterList( (result) =>
        {
            if (result)
            {
                SelectCurrentCharacter();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void SelectCurrentCharacter()
    {
        IListValue listValue = StoreManager.instance.GetList("_General.Owner.CharList");
        // Selects whichever character is first in the owned list.
        ICharacterValue cValue = listValue.Get(0) as ICharacterValue;

        BBNet.handler.ReqCharacterSelect(cValue.CharID, 
        (result) =>
        {
            if (result)
            {
                GetInventory();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void GetInventory()
    {
        BBNet.handler.ReqInventoryList(
        (result) =>
        {
            if (result)
            {
                SetCharacterItem();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    /// <summary>
    /// For the first character with no weapon (WeaponID 0) whose start weapon is in the inventory,
    /// sends an equip request. equipSent records whether one was sent.
    /// </summary>
    void SetCharacterItem()
    {
        bool equipSent = false;
        IListValue listValue = StoreManager.instance.GetList("_General.Owner.CharList");
        for (int i = 0; i < listValue.Count; ++i)
        {
            ICharacterValue cValue = listValue.Get(i) as ICharacterValue;
            if (cValue.WeaponID == 0)
            {   
                uint itemIndex = BBDataTable.DataTablePublisher.Instance.GetCharacterStartWeapon(cValue.CharIndex);

                IListValue invenList = StoreManager.instance.GetList("_General.Owner.Weapon");

                for (int j = 0; j < invenList.Count; ++j)
                {
                    
                    IItemValue iValue = invenList.Get(j) as IItemValue;
                    if (iValue.ItemIndex == itemIndex)
                    {
                        equipSent = true;
                        BBNet.handler.ReqUseItem(iValue.ItemID, cValue.CharID, 
                        (result) =>
                        {
                            if (result)
                            {
                                SetUseItem();
                            }
                            else
                            {
                                Disconnect();
                                M3_InteralPacketProvider.instance.OnServerWait(false);
                            }
                        });
                        // One equip request at a time: its reply runs the scan again.
                        break;
                    }
                }
            }
            // Leaving the outer loop here leaves later characters for the next scan.
            if (equipSent)
            {
                break;
            }
        }
        // Reached on a scan that sent no equip request: each character either has a weapon or
        // lacks its start weapon in the Weapon list. The chain then continues to the product list.
        if (equipSent == false)
        {
            GetProductList();
        }
    }

    void SetUseItem()
    {
        // Each successful equip rescans from the first character, so N characters without weapons
        // cost N equip round trips before the chain moves on.
        SetCharacterItem();
    }

    void GetProductList()
    {
        // Order of the remaining loads: products, gift boxes (after which the tourney type is
        // set), tourney check, rank list, daily attendance.
        BBNet.handler.ReqProductList(
        (result) =>
        {
            if (result)
            {
                GetGiftBoxList();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void GetGiftBoxList()
    {
        BBNet.handler.ReqBoxList( 
        (result) =>
        {
            if (result)
            {
                M3_InteralPacketProvider.instance.SetTourneyType();
                CheckTourney();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void CheckTourney()
    {
        BBNet.handler.ReqCheckTourney(
        (result) =>
        {
            if (result)
            {
                M3_InteralPacketProvider.instance.OnInitTourneyTypeInfo();
                GetRankList();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void GetRankList()
    {
        BBNet.handler.ReqListRankRes(0, 
        (result) =>
        {
            if (result)
            {
                CheckDailyAttend();
            }
            else
            {
                Disconnect();
                M3_InteralPacketProvider.instance.OnServerWait(false);
            }
        });
    }

    void CheckDailyAttend()
    {
        // The attendance reply is handled the same whether it is true or false. The daily list is
        // initialised, DailyCheck is cleared, preloading and IGAWorks are set up, the tutorial
        // step is ended and the wait flag is cleared.
        BBNet.handler.ReqCheckReward( (b) =>
            {
                M3_InteralPacketProvider.instance.OnSetInitDailyCheckList();
                UIStaticValue.DailyCheck = false;

                MonoSingleton_Scene<ResourcePreLoader>.instance.Setup();

                IGAWorksManager.Instance.InitIGAWorks();

                ///////////////리스트 정비한다.////////
                M3_InteralPacketProvider.instance.OnRefreshRepCharacter();
                UITutorialProgressHandler.Instance.EndTutorialStep();

                M3_InteralPacketProvider.instance.OnServerWait(false);
                StartCoroutine(WaitCharacterSelectAni());
            });
    }

    void GetCharacterMissionList()
    {
        // Sends one mission-list request per owned character with first argument 1, ignoring each
        // reply.
        IListValue characterList = StoreManager.instance.GetList("_General.Owner.CharList");
        for (int i = 0; i < characterList.Count; ++i)
        {
            ICharacterValue cValue = characterList.Get(i) as ICharacterValue;

            // 미션아님. 엡적. 
            BBNet.handler.ReqCharacterMissionList(1, cValue.CharID,
            (result) =>
            {
            });
        }
    }

    IEnumerator WaitCharacterSelectAni()
    {
        // Calls SetShout on each component under _CharRoot that has it; DontRequireReceiver avoids
        // an error where none does. The main page follows 2.5 seconds later.
        _CharRoot.BroadcastMessage("SetShout", SendMessageOptions.DontRequireReceiver);
        yield return new WaitForSeconds(2.5f);
        _pageManager.ChangeMainPage();
    }
}
