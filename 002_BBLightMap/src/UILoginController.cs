/*
 * Logs in by id and then loads the account data through a chain of server requests, each started
 * from the previous reply. The order is: login, then the character list (or the character creation
 * page when the account has no character), inventory, start weapon equips, products, four mission
 * lists and arena history. When the character under RepChar is level 3 or above, an assassin mode
 * check follows; the main page then opens. A failed login or failed reply brings back the entry
 * controls. A failed reply later in the chain stops it at that step.
 */
using UnityEngine;

public class UILoginController : MonoBehaviour 
{
    [SerializeField]
    private GameObject _enterButton;
    [SerializeField]
    private GameObject _idInputObject;
    [SerializeField]
    private UIInput _idInput;
    [SerializeField]
    private GameObject _loddingSprite;
    [SerializeField]
    private UIPageManager_M3 _pageManager;
    
    int charCount;

    void SetLoginInfo()
    {
        _enterButton.SetActive(true);
        _idInputObject.SetActive(true);
    }

    /// <summary>
    /// Hides the entry controls during the request; they return only if the login fails.
    /// </summary>
    public void OnLogin()
    {
        _enterButton.SetActive(false);
        _idInputObject.SetActive(false);
        
        LoginToServer(_idInput.value, string.Empty);
    }

    public void LoginToServer(string id, string password)
    {
        _loddingSprite.SetActive(true);

        // A failed request and a reply with IsLoginSuccess false are handled the same way: the
        // loading sprite hides and the entry controls return.
        BBNet.handler.ReqLogin(0, id, password, (bool result) =>
        {
            if (result)
            {
                ILoginValue loginvalue = StoreManager.instance.GetSingle("Pages.Login") as ILoginValue;
                if (loginvalue.IsLoginSuccess == true)
                {
                    // Saved only after a successful login; LastLoginAccount reads it back.
                    PlayerPrefs.SetString("LastAccount", id);
                    // An account without a character starts on the character creation page, which
                    // runs its own setup chain.
                    if (loginvalue.CharCount == 0) _pageManager.CharacterPage.SetActive(true);
                    else GetCharacterList();
                }
                else
                {
                    _loddingSprite.SetActive(false);
                    _enterButton.SetActive(true);
                    _idInputObject.SetActive(true);
                }
            }
            else
            {
                _loddingSprite.SetActive(false);
                _enterButton.SetActive(true);
                _idInputObject.SetActive(true);
            }
        });
    }

    void GetCharacterList()
    {
        // From here each step starts the next only when its reply reports success.
        BBNet.handler.ReqCharacterList((bool result) =>
        {
            if (result)
            {
                GetInventoryList();
            }
        });
    }

    void GetInventoryList()
    {
        BBNet.handler.ReqInventoryList((bool result) =>
        {
            if (result)
            {
                SetCharacterItem();
            }
        });
    }

    /// <summary>
    /// For the first character whose WeaponID is 0 and who owns its start weapon, sends an equip
    /// request. Each successful equip runs this scan again.
    /// </summary>
    void SetCharacterItem()
    {
        // Stays false when no character needs a start weapon, which moves the chain on to the
        // product list.
        bool set = false;
        IListValue charlist = StoreManager.instance.GetList("_General.Owner.CharList");
        for (int i = 0; i < charlist.Count; ++i)
        {
            ICharacterValue charInfo = charlist.Select(i) as ICharacterValue;
            if (charInfo.WeaponID == 0)
            {
                uint itemIndex = BBDataTable.DataTablePublisher.Instance.GetCharacterStartWeapon(charInfo.CharIndex);

                IListValue items = StoreManager.instance.GetList("_General.Owner.Weapon");
                for (int j = 0; j < items.Count; ++j)
                {
                    IItemValue weapon = items.Select(j) as IItemValue;
                    if (weapon.ItemIndex == itemIndex)
                    {
                        set = true;
                        BBNet.handler.ReqUseItem(weapon.ItemID, charInfo.CharID, (bool result) =>
                        {
                            if (result)
                            {
                                SetUseItem();
                            }
                        });
                        // One equip request at a time: its reply runs the scan again.
                        break;
                    }
                }
            }
            // Stops scanning characters as soon as one equip request is out.
            if (set)
            {
                break;
            }

        }

        // Also reached when a character has no weapon but does not own its start weapon, so such
        // characters are passed over.
        if (!set)
        {
            GetProductList();
        }
    }

    void SetUseItem()
    {
        SetCharacterItem();
    }

    void GetProductList()
    {
        BBNet.handler.ReqProductList((bool result) =>
        {
            if (result)
            {
                GetTutorialMissionList();
            }
        });
    }

    void GetTutorialMissionList()
    {
        // This step passes the literal 1; the next three pass eDifficulty Easy, Normal and Hard.
        BBNet.handler.ReqMissionList(1, (bool result) =>
        {
            if (result)
            {
                GetEasyMissionList();
            }
        });
    }

    void GetEasyMissionList()
    {
        BBNet.handler.ReqMissionList((uint)eDifficulty.Easy, (bool result) =>
        {
            if (result)
            {
                GetNormalMissionList();
            }
        });
    }

    void GetNormalMissionList()
    {
        BBNet.handler.ReqMissionList((uint)eDifficulty.Normal, (bool result) =>
        {
            if (result)
            {
                GetHardMissionList();
            }
        });
    }

    void GetHardMissionList()
    {
        BBNet.handler.ReqMissionList((uint)eDifficulty.Hard, (bool result) =>
        {
            if (result)
            {
                // The stage page is set up only after the last mission list arrives, before arena
                // history is requested.
                StagePageManager.instance.OnStage();
                GetArenaHistoryList();
            }
        });
    }

    void GetArenaHistoryList()
    {
        Debug.LogError( gameObject );
        BBNet.handler.ReqArenaHistoryList((bool result) =>
        {
            if (result)
            {
                ICharacterValue charInfo = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;
                // Below level 3 the assassin mode check is skipped and the main page opens
                // directly.
                if (charInfo.Level < 3)
                {
                    _pageManager.ChangeMainPage();
                }
                else
                {
                    GetAssassinList();
                }
            }
        });
    }

    void GetAssassinList()
    {
        BBNet.handler.ReqCheckAssassinMode((bool result) =>
        {
            if (result)
            {
                // The main page opens only when the check succeeds.
                _pageManager.ChangeMainPage();
                _loddingSprite.SetActive(false);
            }
        });
    }
}
