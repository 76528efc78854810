/*
 * Component that caches one armor item's code, move speed, defense and health from the data table
 * via SetData, and exposes them through read-only getters.
 */
using UnityEngine;

public class ArmorAttribute : MonoBehaviour 
{
	// value	
	[SerializeField]private string _code;
	[SerializeField]private float _moveSpeed;
	[SerializeField]private float _defensePower;
	[SerializeField]private float _health;
	#region Getters
	public string Code
	{
		get{ return _code; }
	}
	public float MoveSpeed
	{
		get{ return _moveSpeed; }
	}
	public float DefensePower
	{
		get{ return _defensePower; }
	}
	public float Health
	{
		get{ return _health; }
	}
	#endregion
	public void SetData(uint id)
	{

		_code = BBDataTable.DataTablePublisher.Instance.GetItemCode(id);
		_moveSpeed = BBDataTable.DataTablePublisher.Instance.GetItemMoveSpeed(id);
		// The table's armor value lands in _defensePower. Each SetData call overwrites all four
		// fields, so the last id set wins.
		_defensePower = BBDataTable.DataTablePublisher.Instance.GetItemArmor(id);
		_health = BBDataTable.DataTablePublisher.Instance.GetItemHealth(id);
	}
}
