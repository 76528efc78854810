public interface IForgeMakingValue : ISingleValue, IStoreValue
{
	ulong	RecipeItemID { get; }		// 설계도 아이템 ID
	uint	RecipeItemIndex	{ get; }	// 설계도 인덱스

	/// <summary>
	/// Material IDs, indexes and counts are parallel arrays; entry i of each describes the same
	/// material.
	/// </summary>
	ulong[]	MaterialItemIDs { get; }	// 재료 목록
	uint[]	MaterialItemIndexes { get; }// 재료 인덱스 목록
	uint[]	MaterialItemCounts { get; }	// 재료 수량 목록
}
