
namespace BBDataTable
{
	/// <summary>
	/// A monster's body radius and base attack range from the MonsterBaseInfo table; all zero when
	/// the name is not in the table.
	/// </summary>
	public struct MonsterBaseInfo
	{
		public float Radius;
		public float Range;
	}
}
