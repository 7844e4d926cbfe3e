/*
 * Maps each row's first cell, parsed as an int, to its second cell; a repeated id keeps the later
 * row.
 */
using System.Collections.Generic;
using DataCenter;

public class SkinImageConfig : AbstractConfig {
	Dictionary<int, string> _dic;
	private List<List<string>> _rows;

	public override void reset (List<List<string>> data)
	{
		_rows = data;
	}

	public override void generalList ()
	{
	}

	public override void initDict ()
	{
		_dic = new Dictionary<int, string> ();
		foreach (var row in _rows) {
			_dic[int.Parse(row[0])] = row[1];
		}
	}
}
