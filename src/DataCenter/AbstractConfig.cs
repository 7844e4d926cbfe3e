/*
 * Splits the table's text into trimmed, non-blank lines and comma-separated cells, then hands
 * those rows to the subclass's reset, then calls generalList, then initDict, in that order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DataCenter
{
	/// <summary>
	/// 配置表: 一行一条, 逗号分列, 没有表头
	/// </summary>
	public abstract class AbstractConfig : ScriptableObject
	{
		public TextAsset table;

		public void Deserialize()
		{
			List<List<string>> data = new List<List<string>>();
			foreach (string line in table.text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) {
				data.Add(new List<string>(line.Split(',')));
			}
			reset(data);
			generalList();
			initDict();
		}

		public abstract void reset(List<List<string>> data);

		public abstract void generalList();

		public abstract void initDict();
	}
}
