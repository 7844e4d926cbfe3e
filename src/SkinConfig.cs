/*
 * Turns rows of string fields into SkinItemInfo records kept in a serialized list, then indexes
 * them by their index field in a dictionary for lookup. reset fills the list, and initDict builds
 * the dictionary from that list. GetSkinInfo builds the dictionary on first use if it is still
 * null.
 */
using UnityEngine;
using System.Collections.Generic;
using DataCenter;
using System;

[Serializable]
public class SkinItemInfo
{
	public int index;
	public int price;
	public string itemName;
	public string itemIcon;
	public SkinType skinType;
	public int levelIndex;

	/// <summary>
	/// Fields are read by position: index, price, name, icon, skin type as an int, then level
	/// index; int.Parse throws on text that is not a number.
	/// </summary>
	public static SkinItemInfo Parse(List<string> list)
	{
		return new SkinItemInfo ()
		{
			index = int.Parse(list[0]),
			price = int.Parse(list[1]),
			itemName = list[2],
			itemIcon = list[3],
			skinType = (SkinType)int.Parse(list[4]),
			levelIndex = int.Parse(list[5]),
		};
	}
}

public class SkinConfig : AbstractConfig{
	Dictionary<int, SkinItemInfo> _dic;
	[SerializeField]
	private List<SkinItemInfo> _skinItemInfos;

	public override void reset (List<List<string>> data)
	{
		if (_skinItemInfos == null) {
			_skinItemInfos = new List<SkinItemInfo> ();
		} else {
			_skinItemInfos.Clear ();
		}
		foreach (var item in data) {
			_skinItemInfos.Add (SkinItemInfo.Parse (item));
		}
	}

	public override void generalList ()
	{
	}

	public override void initDict ()
	{
		if (_dic == null) {
			_dic = new Dictionary<int, SkinItemInfo> ();
		} else {
			_dic.Clear ();
		}
		foreach (var item in _skinItemInfos) {
			// Assignment rather than Add, so a duplicate index keeps the later row instead of
			// throwing.
			_dic[item.index] = item;
		}
	}

	public SkinItemInfo GetSkinInfo(int index)
	{
		SkinItemInfo skinInfo = null;
		if (_dic == null) {
			initDict ();
		}
		// An unknown index gives null.
		if (_dic.ContainsKey (index)) {
			skinInfo = _dic [index];
		}
		return skinInfo;
	}
	
	public int GetSkinNum()
	{
		return _skinItemInfos.Count;
	}
}
