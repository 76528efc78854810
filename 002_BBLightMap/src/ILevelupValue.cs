using UnityEngine;

public interface ILevelupValue : ISingleValue, IStoreValue
{
	bool IsAccountLevelup					{ get; } // 계정 레벨업 여부
	bool IsCharacterLevelup					{ get; } // 캐릭터 레벨업 여부
	string UserName							{ get; } // 유저 이름

	/// <summary>
	/// Each value comes as a before and after pair; for example, BeforeAccountLevel 9 and
	/// AccountLevel 10 for a single level-up.
	/// </summary>
	uint BeforeAccountLevel					{ get; } // 현재 레벨
	uint AccountLevel						{ get; } // 레벨업 했을 때 레벨
	
	uint BeforeMaxAP						{ get; } // 계정 레벨업 전 보유 가능 AP
	uint MaxAP								{ get; } // 계정 레벨업 후 보유 가능 AP

	string CharacterName					{ get; } // 캐릭터 이름
	uint BeforeCharacterLevel				{ get; } // 레벨업 전
	uint CharacterLevel						{ get; } // 레벨업 했을 때 레벨

	float BeforeCharacterHealth				{ get; } // 체력
	float CharacterHealth					{ get; }
	float BeforeCharacterPower				{ get; } // 공격력
	float CharacterPower					{ get; }
	float BeforeCharacterArmor				{ get; } // 방어력
	float CharacterArmor					{ get; }
	float BeforeCharacerPierceArmor			{ get; } // 관통 방어력
	float CharacterPierceArmor				{ get; }
}
