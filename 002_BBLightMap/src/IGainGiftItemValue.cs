/*
 * Gained gift item: eGachaItem type, grade, index, code, amount and name.
 */
using UnityEngine;

public interface IGainGiftItemValue : ISingleValue, IStoreValue
{
	eGachaItem ItemType			{ get; }
	uint ItemGrade				{ get; }
	uint ItemIndex				{ get; }
	string ItemCode				{ get; }
	int ItemAmount				{ get; }
	string ItemName				{ get; }
}
