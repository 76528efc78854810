/*
 * Shows one emoticon child at a time according to a chat id: switching collects the children of
 * imoticonRoot in order, and refresh activates child ChatId - 1 while hiding the one shown before.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChatSubs : AVirtualSubscriber
{
	[SerializeField]
	private Transform imoticonRoot;

	private List<GameObject> imoticons;

	private GameObject lastActivated;

	private IChatValue _value;

	protected override void _OnAwake()
	{
	}

	protected override void _OnSwitch(ISingleValue val)
	{
		this._value = val as IChatValue;
		this.imoticons = new List<GameObject>();
		for (int i = 0; i < this.imoticonRoot.childCount; i++)
		{
			this.imoticons.Add(this.imoticonRoot.GetChild(i).gameObject);
		}
	}

	protected override void _OnSwitch(IListValue val)
	{
	}

	protected override void _OnRefresh()
	{
		if (this._value.ChatId == 0)
		{
			return;
		}
		// Ids are one-based and zero means no chat; for example ChatId 3 selects the third child,
		// and an id past the child count leaves the current emoticon as it is.
		if (this._value.ChatId - 1 < this.imoticons.Count)
		{
			if (this.lastActivated != null)
			{
				this.lastActivated.SetActive(false);
			}
			this.lastActivated = this.imoticons[this._value.ChatId - 1];
			this.lastActivated.SetActive(true);
		}
	}
}
