/*
 * Parses comma-separated text into rows looked up by key and field name. Both table classes skip
 * the first line, take the second as header field names, and read rows from the third line until
 * an empty line or the end. Each row becomes a CColumn that shares the header array. CTable keys
 * rows by their first cell, and CTwoKeyTable by the first cell and then the second. Cells are
 * split on every comma, with no quoting.
 */
using System.Linq;
using System.Collections.Generic;

public class CColumn
{
	private string[]			_fields;
	private string[]			_cells;
	
	public CColumn	( string[] fields,  string[] cells	)
	{
		_fields = fields;
		_cells	= cells;
	}
	
	/// <summary>
	/// Finds the header position of field and returns that cell, or null when the field is absent
	/// or the row has fewer cells than that position.
	/// </summary>
	public string GetCell	( string field, bool toLower = false)
	{
		int idx = System.Array.IndexOf(_fields, field);
		
		if( idx >= 0 && idx < _cells.Length )
		{
			if(toLower)
			{
			return _cells[ idx ].ToLower();
			}
			else
			{
				return _cells[ idx ];
			}
		}
		
		return null;
	}
	
	public string GetCell	( int index	)
	{
		return _cells[ index ];
	}
	
}

public class CTable	
{
	private Dictionary<string, CColumn>		_columnDic		=	new Dictionary<string, CColumn>();
	private List<CColumn>					_columnList		=	new List<CColumn>();
	
	
	public CTable( string csv	)
	{
		// Converts \r\n to \n so that no cell keeps a trailing carriage return.
		csv = csv.Replace("\r\n", "\n");
		string[] lines 		= csv.Split('\n');
		
		if( lines.Length < 3 )
		{
			return;
		}
		
		string[] fields = lines[ 1 ].Split(',');
		for( int i = 2; i < lines.Length ; i++ )
		{
			if( lines[ i ] == string.Empty )
			{
				break;
			}
			
			string[]	cells 		= lines[ i ].Split(',');
			
			// When a key repeats, the first row with it is kept and later ones are skipped.
			if( _columnDic.ContainsKey(cells[ 0 ]) )
			{
				continue;
			}
			
			CColumn column	= new CColumn( fields, cells );			
			_columnDic.Add(cells[ 0 ], column);
			_columnList.Add(column);
		}
	}
	
	public CColumn[]	GetColumnList()
	{
		return _columnList.ToArray();
	}
	
	public List<string> GetKeyList()
	{
		return _columnDic.Keys.ToList();
	}
	
	public CColumn		GetColumn	( string id	)
	{
		if(!_columnDic.ContainsKey(id))
		{
			return null;
		}
		
		return _columnDic[ id ];
	}
	
	/// <summary>
	/// Builds a fresh key array on every call, and returns null when index is not below the key
	/// count.
	/// </summary>
	public string		GetKey	( uint index	)
	{
		if( index	< _columnDic.Count )
		{
			return _columnDic.Keys.ToArray()[index];
		}
		else
		{
			return null;
		}
	}

	public void Release()
	{
		_columnDic.Clear();
		_columnList.Clear();
	}
}

public class CTwoKeyTable
{
	private Dictionary<string, Dictionary<string, CColumn>>		_columnDic		=	new Dictionary<string, Dictionary<string, CColumn>>();
	
	
	public CTwoKeyTable( string csv	)
	{
		csv = csv.Replace("\r\n", "\n");
		string[] lines 		= csv.Split('\n');
		
		if( lines.Length < 3 )
		{
			return;
		}
		
		string[] fields 	= lines[ 1 ].Split(',');
		string first_key	= string.Empty;
		Dictionary<string, CColumn>	rows = null;
		for( int i = 2; i < lines.Length ; i++ )
		{
			if( lines[ i ] == string.Empty )
			{
				break;
			}
			
			string[]	cells 		= lines[ i ].Split(',');
			
			// Rows sharing a first key must be adjacent, because a new group starts whenever the
			// first cell changes, and Add throws on a first key, or a second key within a group,
			// that was seen before.
			if( first_key != cells[ 0 ] )
			{
				rows = new Dictionary<string, CColumn>();
				rows.Add(cells[1], new CColumn( fields, cells ));
				_columnDic.Add(cells[ 0 ], rows);
			}
			else
			{
				rows.Add(cells[1], new CColumn( fields, cells ));
			}
			first_key	= cells[ 0 ];
		}
	}
	
	public CColumn		GetColumn	( string firstKey,string secondKey	)
	{
		if(!_columnDic.ContainsKey(firstKey))
		{
			return null;
		}
		
		if(!_columnDic[ firstKey ].ContainsKey(secondKey) )
		{
			return null;	
		}
		
		return _columnDic[firstKey][secondKey];
	}
	
    public bool IsGetKey(string firstKey, string secondKey)
    {
        if (!_columnDic.ContainsKey(firstKey))
        {
            return false;
        }

        if (!_columnDic[firstKey].ContainsKey(secondKey))
        {
            return false;
        }
        return true;
    }
	public void Release()
	{
		foreach( string key in _columnDic.Keys )
		{
			_columnDic[ key ].Clear();
		}
		_columnDic.Clear();
	}
}
