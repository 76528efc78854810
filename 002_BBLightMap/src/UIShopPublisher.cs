/*
 * Turns shop-related server replies into the shared UI value objects that the shop screens read.
 * Each Set overload handles one packet type. The login reply seeds free-box timers, and the
 * product-list reply sorts products into per-category lists by the shop index the data table
 * gives. The purchase reply updates a free box's cool-down and builds the gift list for the
 * box-open view, and the private-shop reply rebuilds that list with its expiry. Lists are filled
 * by asking for the entry at the current Count, so entries follow packet order. The remaining
 * methods copy a chosen product into the selection value, or refresh and reset values between
 * purchases.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BBDataTable;

public class UIShopPublisher : MonoBehaviour
{
	/// <summary>
	/// Free-box cool-down entries; the purchase handler reads a box at its cool-time index minus
	/// one.
	/// </summary>
	public ListValue ShopFreeBoxListVal_;
	public ListValue ShopGachaListVal_;
	public ListValue ShopFreeGachaListVal_;
	public ListValue ShopCashGachaListVal_;
    /// <summary>
    /// Cleared and rebuilt whole on each private-product reply.
    /// </summary>
    public ListValue ShopPrivateListVal_;
	public LimitTimeValue PrivateLimitVal_;
	public ListValue ShopCharacterListVal_;
	public ListValue ShopSkinListVal_;
	public ListValue ShopGoldListVal_;
	public ListValue ShopRubyListVal_;
	public ListValue ShopWeaponListVal_;
	public ListValue ShopEnchantStoneListVal_;
	public ListValue ShopPackageListVal_;
	/// <summary>
	/// Holds a copy of whichever product the UI last selected, filled by SetSelectProduct.
	/// </summary>
	public ProductValue SelectProductVal_;
	public BuyResultValue BuyResultVal_;
	public ListValue GiftItemTypeListVal_;
	public GainGiftItemIndexValue GainGiftItemIndexVal_;
	public BoxOpenValue BoxOpenVal_;
	public CharacterBuyButtonValue CharacterBuyBtnVal_;
	public WeaponScrollValue weaponScrollVal_;
	public OneStoreIAPValue onestoreIAPVal_;
	public CashPurchaseValue cashPurchaseVal_;

    /// <summary>
    /// Sets each free box's full-charge time and open time from the login reply; the purchase
    /// handler later finds these boxes by cool-time index.
    /// </summary>
    public void Set( cl_ms.Recv_MC_LoginRes packet ) 
	{
		//free상품 쿨타임 설정 및 Open가능시간 설정
		//free_item_box_base
		for(int i=0; i<packet.time_to_free_product.Length; i++)
		{
			// Packet entry 0 is skipped, so entry 1 lands in list slot 0 and entry 2 in slot 1
			// when the list starts empty.
			if( i == 0 ) continue;
			FreeProductValue free = ShopFreeBoxListVal_.Get<FreeProductValue>(ShopFreeBoxListVal_.Count);
			free.FullStackChargeTime_ = packet.time_to_free_product[i];
			if( i == 1 )
			{
				// The box becomes openable 4 hours before full charge: full charge 10 hours away
				// gives an open time 6 hours from now, while 3 hours away opens it at once.
				if( (free.FullStackChargeTime - System.DateTime.Now).TotalHours < 4 )
				{
					free.BoxOpenAbleTime_ = System.DateTime.Now;
				}
				else
				{
					free.BoxOpenAbleTime_ = free.FullStackChargeTime.AddHours(-4);
				}
			}
			else if( i == 2 )
			{
				// Same rule with an 18-hour window; the loop stops after this entry, so packet
				// entries past index 2 are not read.
				if( (free.FullStackChargeTime - System.DateTime.Now).TotalHours < 18 )
				{
					free.BoxOpenAbleTime_ = System.DateTime.Now;
				}
				else
				{
					free.BoxOpenAbleTime_ = free.FullStackChargeTime.AddHours(-18);
				}
				break;
			}	
		}
		
		// The runtime countdown starts only after every box time is set.
		RunTimeValueController.Instance.StartFreeProduct();
	}

	/// <summary>
	/// Appends each product to the category lists it belongs to, chosen by its shop index from the
	/// data table; the lists are not cleared first.
	/// </summary>
	public void Set( cl_ms.Recv_MC_Sys_ListProductRes packet )
	{
		
		for( int i = 0; i < packet.list.Length; i++ )
		{
			eShop shopType = (eShop)DataTablePublisher.Instance.GetProductShopIndex( packet.list[i].product_index );
			switch( shopType )
			{

				case eShop.Gacha:
				{
					ProductValue gacha = ShopGachaListVal_.Get<ProductValue>( ShopGachaListVal_.Count );
					gacha.ProductIndex_ = packet.list[i].product_index;
					gacha.ShopType_ = shopType;
					gacha.ProductCode_ = packet.list[i].product_code;
					gacha.ProductName_ = packet.list[i].product_name;
					gacha.ProductDesc_ = packet.list[i].product_desc;
					gacha.CostCash_ = packet.list[i].cost_cash;
					gacha.CostGold_ = packet.list[i].cost_gold;
					gacha.CostRuby_ = packet.list[i].cost_ruby;

					// A ruby-free gacha also goes to the free list only when its product index is
					// below 20000, so one at 20000 or above stays only in the general gacha list.
					// Any ruby cost adds it to the cash list, which also records its ticket item.
					if( gacha.CostRuby == 0 )
					{
						if( packet.list[i].product_index < 20000 )
						{
							ProductValue freeGacha = ShopFreeGachaListVal_.Get<ProductValue>( ShopFreeGachaListVal_.Count );
							freeGacha.ProductIndex_ = packet.list[i].product_index;
							freeGacha.ShopType_ = shopType;
							freeGacha.ProductCode_ = packet.list[i].product_code;
							freeGacha.ProductName_ = packet.list[i].product_name;
							freeGacha.ProductDesc_ = packet.list[i].product_desc;
							freeGacha.CostCash_ = packet.list[i].cost_cash;
							freeGacha.CostGold_ = packet.list[i].cost_gold;
							freeGacha.CostRuby_ = packet.list[i].cost_ruby;
						}
					}
					else
					{
						ProductValue cashGacha = ShopCashGachaListVal_.Get<ProductValue>( ShopCashGachaListVal_.Count );
						cashGacha.ProductIndex_ = packet.list[i].product_index;
						cashGacha.ShopType_ = shopType;
						cashGacha.ProductCode_ = packet.list[i].product_code;
						cashGacha.ProductName_ = packet.list[i].product_name;
						cashGacha.ProductDesc_ = packet.list[i].product_desc;
						cashGacha.CostCash_ = packet.list[i].cost_cash;
						cashGacha.CostGold_ = packet.list[i].cost_gold;
						cashGacha.CostRuby_ = packet.list[i].cost_ruby;
						cashGacha.GachaTicketIdx_ = DataTablePublisher.Instance.GetProductTicketItemIndex( cashGacha.ProductIndex );
					}
				} break;

				// A character product is added twice: to the character list and, typed as Skin, to
				// the skin list, both carrying the character index the data table equips.
				case eShop.Character:
				{
					ProductValue character = ShopCharacterListVal_.Get<ProductValue>( ShopCharacterListVal_.Count );
					character.ProductIndex_ = packet.list[i].product_index;
					character.ShopType_ = shopType;
					character.ProductCode_ = packet.list[i].product_code;
					character.ProductName_ = packet.list[i].product_name;
					character.ProductDesc_ = packet.list[i].product_desc;
					character.CostCash_ = packet.list[i].cost_cash;
					character.CostGold_ = packet.list[i].cost_gold;
					character.CostRuby_ = packet.list[i].cost_ruby;
					character.CharIndex_ = DataTablePublisher.Instance.GetProductEquipCharacterIndex( character.ProductIndex );

					ProductValue skin = ShopSkinListVal_.Get<ProductValue>( ShopSkinListVal_.Count );
					skin.ProductIndex_ = packet.list[i].product_index;
					skin.ShopType_ = eShop.Skin;
					skin.ProductCode_ = packet.list[i].product_code;
					skin.ProductName_ = packet.list[i].product_name;
					// The data-table name replaces the packet name set on the line above.
					skin.ProductName_ = DataTablePublisher.Instance.GetProductName( skin.ProductIndex );
					skin.ProductDesc_ = packet.list[i].product_desc;
					skin.CostCash_ = packet.list[i].cost_cash;
					skin.CostGold_ = packet.list[i].cost_gold;
					skin.CostRuby_ = packet.list[i].cost_ruby;
					skin.CharIndex_ = DataTablePublisher.Instance.GetProductEquipCharacterIndex( skin.ProductIndex );
				} break;

				case eShop.Skin:
				{
					ProductValue skin = ShopSkinListVal_.Get<ProductValue>( ShopSkinListVal_.Count );
					skin.ProductIndex_ = packet.list[i].product_index;
					skin.ShopType_ = shopType;
					skin.ProductCode_ = packet.list[i].product_code;
					skin.ProductName_ = packet.list[i].product_name;
					skin.ProductName_ = DataTablePublisher.Instance.GetProductName( skin.ProductIndex );
					skin.ProductDesc_ = packet.list[i].product_desc;
					skin.CostCash_ = packet.list[i].cost_cash;
					skin.CostGold_ = packet.list[i].cost_gold;
					skin.CostRuby_ = packet.list[i].cost_ruby;
					// The reward code is parsed as an item index to find which character can equip
					// the skin; uint.Parse throws if the code is not a number.
					uint itemIndex = uint.Parse( DataTablePublisher.Instance.GetProductRewordCode( skin.ProductIndex ) );
					skin.CharIndex_ = DataTablePublisher.Instance.GetItemEquippableCharacterIndex( itemIndex );
				} break;
				
				case eShop.Gold:
				{
					ProductValue gold = ShopGoldListVal_.Get<ProductValue>( ShopGoldListVal_.Count );
					gold.ProductIndex_ = packet.list[i].product_index;
					gold.ShopType_ = shopType;
					gold.ProductCode_ = packet.list[i].product_code;
					gold.ProductName_ = packet.list[i].product_name;
					gold.ProductDesc_ = packet.list[i].product_desc;
					gold.CostCash_ = packet.list[i].cost_cash;
					gold.CostGold_ = packet.list[i].cost_gold;
					gold.CostRuby_ = packet.list[i].cost_ruby;
				} break;

				case eShop.Ruby:   
				{
					ProductValue ruby = null;
					// Ruby products above 52000 go to the package list, so 52001 is a package
					// while 52000 stays a ruby product.
					uint package = 52000;
					if( packet.list[i].product_index >  package)
					{
						ruby = ShopPackageListVal_.Get<ProductValue>( ShopPackageListVal_.Count );
					}
					else
					{
						ruby = ShopRubyListVal_.Get<ProductValue>( ShopRubyListVal_.Count );
					}
					
					if(ruby != null)
					{
						ruby.ProductIndex_ = packet.list[i].product_index;
						ruby.ShopType_ = shopType;
						ruby.ProductCode_ = packet.list[i].product_code;
						ruby.ProductName_ = packet.list[i].product_name;
						ruby.ProductDesc_ = packet.list[i].product_desc;
						ruby.CostCash_ = packet.list[i].cost_cash;
						ruby.CostGold_ = packet.list[i].cost_gold;
						ruby.CostRuby_ = packet.list[i].cost_ruby;
					}
				} break;

				// Only logs an error; nothing is stored for this shop type.
				case eShop.Ap:
				{
					Debug.LogError( "Why AP?" );
				} break;

				case eShop.Weapon:
				{
					ProductValue weapon = ShopWeaponListVal_.Get<ProductValue>( ShopWeaponListVal_.Count );
					weapon.ProductIndex_ = packet.list[i].product_index;
					weapon.ShopType_ = shopType;
					weapon.ProductCode_ = packet.list[i].product_code;
					weapon.ProductName_ = packet.list[i].product_name;
					weapon.ProductDesc_ = packet.list[i].product_desc;
					weapon.CostCash_ = packet.list[i].cost_cash;
					weapon.CostGold_ = packet.list[i].cost_gold;
					weapon.CostRuby_ = packet.list[i].cost_ruby;
					// The reward code, parsed as the weapon's item index, then yields its
					// equippable character and usage days.
					weapon.ItemIndex_ = uint.Parse( DataTablePublisher.Instance.GetProductRewordCode( weapon.ProductIndex ) );
					weapon.CharIndex_ = DataTablePublisher.Instance.GetItemEquippableCharacterIndex( weapon.ItemIndex );
					weapon.UsingDay_ = DataTablePublisher.Instance.GetProductUsingDay( weapon.ProductIndex );
				} break;

				case eShop.EnchantStone:
				{
					ProductValue enchant = ShopEnchantStoneListVal_.Get<ProductValue>( ShopEnchantStoneListVal_.Count );
					enchant.ProductIndex_ = packet.list[i].product_index;
					enchant.ShopType_ = shopType;
					enchant.ProductCode_ = packet.list[i].product_code;
					enchant.ProductName_ = packet.list[i].product_name;
					enchant.ProductDesc_ = packet.list[i].product_desc;
					enchant.CostCash_ = packet.list[i].cost_cash;
					enchant.CostGold_ = packet.list[i].cost_gold;
					enchant.CostRuby_ = packet.list[i].cost_ruby;
				} break;
			}

		}

		//상품각 갯수가 안맞을 시 Refresh해준다.
		if( 32 > packet.list.Length )
		{
			// These refreshes run only when the reply holds fewer than 32 products; the weapon and
			// private lists are not refreshed here.
			ShopGachaListVal_.OnRefresh( true );
			ShopCharacterListVal_.OnRefresh( true );
			ShopSkinListVal_.OnRefresh( true );
			ShopGoldListVal_.OnRefresh( true );
			ShopRubyListVal_.OnRefresh( true );
			ShopPackageListVal_.OnRefresh( true );
			ShopEnchantStoneListVal_.OnRefresh( true );
			ShopFreeGachaListVal_.OnRefresh( true );
			ShopCashGachaListVal_.OnRefresh( true );
		}

	}

	/// <summary>
	/// Applies a purchase reply by resetting the gift list, updating a free product's cool-down,
	/// collecting gacha rewards and refreshing the views the shop type affects.
	/// </summary>
	public void Set( cl_ms.Recv_MC_BuyAProductRes packet )
	{
		// Clearing first keeps gifts from an earlier purchase out of this result.
		GiftItemTypeListVal_.Clear();
		GainGiftItemIndexVal_.Index_ = 0;
		
		uint CoolTimeIndex = DataTablePublisher.Instance.GetProductCoolTimeIndex( packet.product_index );
		if( CoolTimeIndex != 0 ) //free item구매시
		{
			// The cool-time index is 1-based, so index 1 maps to list slot 0.
			FreeProductValue free = ShopFreeBoxListVal_.Get( (int)CoolTimeIndex - 1 ) as FreeProductValue;
			free.FullStackChargeTime_ = packet.new_time_to_free_product;

			uint CostTime = DataTablePublisher.Instance.GetProductCoolTimeIncreaseInMinute( packet.product_index );
			int inHour = (int)CostTime / 60;
			TimeSpan diff = free.FullStackChargeTime - System.DateTime.Now;
			int chargeCount = DataTablePublisher.Instance.GetProductCoolTimeChargeCount( packet.product_index );
			// The open window is the hours per charge times one less than the charge count. For
			// 240 minutes and 3 charges that is 4 × 2 = 8 hours, so a box whose full charge is 10
			// hours away opens 2 hours from now. Integer division drops leftover minutes.
			int chargeHour = inHour * (chargeCount-1);
			
			if( diff.TotalHours < chargeHour )
			{
				free.BoxOpenAbleTime_ = System.DateTime.Now;
			}
			else
			{
				free.BoxOpenAbleTime_ = free.FullStackChargeTime.AddHours(-chargeHour);
			}

			RunTimeValueController.Instance.StartFreeProduct();
		}

		eShop shopType = (eShop)DataTablePublisher.Instance.GetProductShopIndex( packet.product_index );
		if( shopType == eShop.Gacha )
		{
			//gacha는 결과는 이미오니. 박스이미지 샤바샤바용.
			BoxOpenVal_.BoxProdutIndex_ = packet.product_index;

			// Gold and ruby become grade-1 gift entries only when the amount is positive.
			if( packet.accquired_gold > 0 )
			{
				GainGiftItemValue gold = GiftItemTypeListVal_.Get<GainGiftItemValue>( GiftItemTypeListVal_.Count );
				gold.ItemType_ = eGachaItem.Gold;
				gold.ItemGrade_ = 1;
				gold.ItemAmount_ = packet.accquired_gold;
			}
			if( packet.accquired_ruby > 0 )
			{
				GainGiftItemValue ruby = GiftItemTypeListVal_.Get<GainGiftItemValue>( GiftItemTypeListVal_.Count );
				ruby.ItemType_ = eGachaItem.Ruby;
				ruby.ItemGrade_ = 1;
				ruby.ItemAmount_ = packet.accquired_ruby;
			}
		}

		if( packet.accquired_item_list.Length > 0 )
		{
			// Counts repeated skill items from a gacha so each distinct item yields one gift entry
			// with its amount: items A, B, A give A×2 and B×1. Items from other shops or slots are
			// not counted.
			Dictionary< uint, int > Items = new Dictionary<uint, int>();
			
			for( int i = 0; i < packet.accquired_item_list.Length; i++ )
			{
				//item_info_base table Slot
				eItemType slot = (eItemType)DataTablePublisher.Instance.GetItemSlot( packet.accquired_item_list[ i ].item_index );
				if( shopType == eShop.Gacha && slot == eItemType.Skill )
				{
					if( Items.ContainsKey( packet.accquired_item_list[i].item_index) )
					{
						Items[ packet.accquired_item_list[i].item_index ]++;
					}
					else
					{
						Items.Add( packet.accquired_item_list[i].item_index, 1 );
					}
				}
			}
			
			foreach( uint key in Items.Keys )
			{
				GainGiftItemValue item = GiftItemTypeListVal_.Get<GainGiftItemValue>( GiftItemTypeListVal_.Count );
				item.ItemIndex_ = key;
				item.ItemType_ = eGachaItem.Skill;
				item.ItemGrade_ = DataTablePublisher.Instance.GetItemGrade( item.ItemIndex );
				item.ItemCode_ = DataTablePublisher.Instance.GetItemCode( item.ItemIndex );
				item.ItemName_ = DataTablePublisher.Instance.GetItemName( item.ItemIndex );
				item.ItemAmount_ = Items[key];
			}

			ShopSkinListVal_.OnRefresh( true );
		}
		else 
		{	//character 나 skin 의 경우는 아이템이 없으니까.
			// Only a purchase with no acquired items marks the buy result as successful here.
			BuyResultVal_.ShopResult_ = true;
			BuyResultVal_.OnRefresh( true );
		}

		if( shopType == eShop.Character ||
		    shopType == eShop.Skin )
		{
			// After a character or skin purchase the buy button is disabled and both lists
			// refresh.
			CharacterBuyBtnVal_.canBuy_ = false;
			CharacterBuyBtnVal_.OnRefresh();

			ShopCharacterListVal_.OnRefresh();
			ShopSkinListVal_.OnRefresh();
		}

		if( shopType == eShop.Gacha )
		{
			// The index is set to the number of gift entries collected above, before the box-open
			// view refreshes.
			GainGiftItemIndexVal_.Index_ = GiftItemTypeListVal_.Count;
			BoxOpenVal_.OnRefresh();
		}

	}

	/// <summary>
	/// Stores the identifiers of the issued purchase for the cash purchase flow; nothing is
	/// refreshed.
	/// </summary>
	public void Set( cl_ms.Recv_MC_IssueAPurchaseRes packet )
	{
		cashPurchaseVal_.ProductID_ = packet.product_index;
		cashPurchaseVal_.TID_ = packet.tid;
		cashPurchaseVal_.Bill_Product_ID_ = packet.bill_product_id;
	}

	/// <summary>
	/// Refreshes the cash gacha list once if any item from the resolved mail has slot Other; the
	/// loop stops at the first match.
	/// </summary>
	public void Set( cl_ms.Recv_MC_ResolveAMailRes packet )
	{
		for( int i = 0; i < packet.accquired_item_list.Length; i++ )
		{
			uint itemSlot = DataTablePublisher.Instance.GetItemSlot( packet.accquired_item_list[ i ].item_index );
			eItemType itemType = (eItemType)itemSlot;
			if( itemType == eItemType.Other )
			{
				ShopCashGachaListVal_.OnRefresh(true);
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the private shop from parallel arrays, reading the count, maximum and cost arrays
	/// at the same position as shop_item_index.
	/// </summary>
	public void Set( cl_ms.Recv_MC_ListPrivateProductRes packet )
	{
		ShopPrivateListVal_.Clear();
		int PacketCount = packet.shop_item_index.Length;
		for (int i = 0; i < PacketCount; i++) 
		{
			// A zero index ends the list, so entries after the first zero are ignored.
			if( packet.shop_item_index[i] == 0 ) break;
			ProductValue privateShop = ShopPrivateListVal_.Get<ProductValue>( ShopPrivateListVal_.Count );
			privateShop.ProductIndex_ = packet.shop_item_index[i];
			privateShop.PurchaseCount_ = packet.shop_item_purchase_count[i];
			privateShop.ItemMaxCount_ = packet.shop_item_max_count[i];
			privateShop.CostBaseGold_ = packet.shop_base_cost_gold[i];
			privateShop.CostBaseRuby_ = packet.shop_base_cost_ruby[i];
			privateShop.ShopType_ = eShop.Card;
			// The product's position in the packet arrays is kept as its private index.
			privateShop.PrivateIndex_ = (uint)i;
		}
		// The countdown is started after the expiry time is stored.
		PrivateLimitVal_.LimitTime_ = packet.time_to_expire;
		RunTimeValueController.Instance.StartPrivateTime();

        ShopPrivateListVal_.OnRefresh(true);
	}

	public void Set( cl_ms.Recv_MC_PopupProductRes packet )
	{
	}


	/// <summary>
	/// Copies every field of the chosen product into the shared selection value and calls OnRefresh
	/// once after all fields are set; a null argument leaves the previous selection unchanged.
	/// </summary>
	public void SetSelectProduct( IProductValue productVal )
	{
		if( productVal == null )
			return;
		SelectProductVal_.ProductIndex_ = productVal.ProductIndex;
		SelectProductVal_.ShopType_ = productVal.ShopType;
		SelectProductVal_.ProductCode_ = productVal.ProductCode;
		SelectProductVal_.ProductName_ = productVal.ProductName;
		SelectProductVal_.ProductDesc_ = productVal.ProductDesc;
		SelectProductVal_.CostCash_ = productVal.CostCash;
		SelectProductVal_.CostGold_ = productVal.CostGold;
		SelectProductVal_.CostRuby_ = productVal.CostRuby;
		SelectProductVal_.CostHonor_ = productVal.CostHonor;
		SelectProductVal_.CharIndex_ = productVal.CharIndex;
		SelectProductVal_.UsingDay_ = productVal.UsingDay;
		SelectProductVal_.ItemIndex_ = productVal.ItemIndex;
		SelectProductVal_.GachaTicketIdx_ = productVal.GachaTicketIdx;
        SelectProductVal_.PurchaseCount_ = productVal.PurchaseCount;
        SelectProductVal_.ItemMaxCount_ = productVal.ItemMaxCount;
        SelectProductVal_.CostBaseGold_ = productVal.CostBaseGold;
        SelectProductVal_.CostBaseRuby_ = productVal.CostBaseRuby;
		SelectProductVal_.PrivateIndex_ = productVal.PrivateIndex;
		SelectProductVal_.OnRefresh();
	}

	public void SetSelectWeaponIndex( int index )
	{
		weaponScrollVal_.SelectWeaponIndex_ = index;
		weaponScrollVal_.OnRefresh();
	}

	public void SetSelectWeaponRefresh()
	{
		weaponScrollVal_.OnRefresh();
	}

	public void SetGainItemZero()
	{
	}

	/// <summary>
	/// Clears the success flag without calling OnRefresh.
	/// </summary>
	public void SetBuyResultNone()
	{
		BuyResultVal_.ShopResult_ = false;
	}

	public void SetGetItemListClear()
	{
	}

	/// <summary>
	/// Marks no product type as selected while leaving the other selection fields as they were.
	/// </summary>
	public void SetClearSelectProductType()
	{
		SelectProductVal_.ShopType_ = eShop.None;
	}

	/// <summary>
	/// Refreshes every shop list except the free-box and weapon lists; unlike the product-list
	/// handler, this also refreshes the private list.
	/// </summary>
	public void SetRefreshRefine()
	{
		ShopGachaListVal_.OnRefresh( true );
		ShopCharacterListVal_.OnRefresh( true );
		ShopSkinListVal_.OnRefresh( true );
		ShopGoldListVal_.OnRefresh( true );
		ShopRubyListVal_.OnRefresh( true );
		ShopPackageListVal_.OnRefresh( true );
		ShopPrivateListVal_.OnRefresh( true );
		ShopEnchantStoneListVal_.OnRefresh( true );
		ShopFreeGachaListVal_.OnRefresh( true );
		ShopCashGachaListVal_.OnRefresh( true );
	}

	public void ClearPrivateProductList()
	{
		ShopPrivateListVal_.Clear();
	}
}
