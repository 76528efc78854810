/*
 * Holds the name of the last completed command and a closed flag; OnCommComplete stores the name,
 * reopens the flag for a non-empty name and triggers a base refresh, while OnComboNameClosed
 * closes it.
 */
using UnityEngine;

public class CommandInfoValue : ASingleValue, ICommandInfoValue, ISingleValue, IStoreValue
{
	public byte is_closed;

	public string commandComplete_ = string.Empty;

	public bool IsClosed
	{
		get
		{
			// Any nonzero byte counts as closed.
			return this.is_closed != 0;
		}
	}

	private void Disable()
	{
		this.is_closed = 1;
	}

	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<CommandInfoValue>();
	}

	protected override void OnRefreshValue(bool isNetReceive)
	{
		// A refresh not marked as a network receive empties the stored name.
		if (!isNetReceive)
		{
			this.commandComplete_ = string.Empty;
		}
	}

	public string CommandComplete
	{
		get
		{
			return this.commandComplete_;
		}
	}

	public void OnCommComplete(string commandName)
	{
		// A null or empty name keeps the current closed state but still replaces the stored name.
		if (!string.IsNullOrEmpty(commandName))
		{
			this.is_closed = 0;
		}
		this.commandComplete_ = commandName;
		base.OnRefresh(false);
	}

	public void OnComboNameClosed()
	{
		this.is_closed = 1;
	}
}
