/*
 * Fixed-size array wrappers that the snake game uses for its board, its copy of the drawn screen,
 * its segment coordinates and its map names. Each type keeps one array in NullBasedArray and
 * exposes an indexer with its own base: BoardRow, SegmentCoords, LevelMap and SnakeBody subtract
 * 0, while BoardLine, RenderedMap and LevelNames subtract 1, so callers must stay in the matching
 * range. LevelMap, RenderedMap and SnakeBody build every inner array in their constructors, so
 * indexing two levels deep never meets a null row.
 */
using System;

namespace snake
{
	#region BoardRow
	public sealed partial class BoardRow : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<byte>
	{
		/// <summary>
		/// Backing store of 26 cells; indexes 0..25 are valid, which leaves one cell past each edge
		/// of the 24-cell playing field.
		/// </summary>
		public byte[] NullBasedArray;
		public BoardRow()
		{
			this.NullBasedArray = new byte[26];
		}
		/// <summary>
		/// Returns a new row holding a copy of all 26 values, so writes to the clone do not reach
		/// this row.
		/// </summary>
		public BoardRow Clone()
		{
			BoardRow res = new BoardRow();
			Array.Copy(this.NullBasedArray, 0, res.NullBasedArray, 0, 26);
			return res;
		}
		/// <summary>
		/// Zero-based: row[5] reads NullBasedArray[5], and any index outside 0..25 throws
		/// IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal byte this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 0];
			}
			set
			{
				this.NullBasedArray[index - 0] = value;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.NullBasedArray.GetEnumerator();
		}
		global::System.Collections.Generic.IEnumerator<byte> global::System.Collections.Generic.IEnumerable<byte>.GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<byte>)this.NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Compares element by element instead of by reference and returns at the first mismatch;
		/// both operands are dereferenced, so neither may be null.
		/// </summary>
		public static bool operator ==(BoardRow a, BoardRow b)
		{
			int i;
			for (i = 0;i < 26;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return false;
			}
			
			return true;
		}
		/// <summary>
		/// Mirror of ==: true at the first differing cell, false when all 26 match.
		/// </summary>
		public static bool operator !=(BoardRow a, BoardRow b)
		{
			int i;
			for (i = 0;i < 26;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return true;
			}
			
			return false;
		}
	}
	#endregion
	
	#region BoardLine
	public sealed partial class BoardLine : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<byte>
	{
		/// <summary>
		/// 24 cells, addressed as 1..24 through the indexer.
		/// </summary>
		public byte[] NullBasedArray;
		public BoardLine()
		{
			this.NullBasedArray = new byte[24];
		}
		public BoardLine Clone()
		{
			BoardLine res = new BoardLine();
			Array.Copy(this.NullBasedArray, 0, res.NullBasedArray, 0, 24);
			return res;
		}
		/// <summary>
		/// One-based: line[1] is NullBasedArray[0] and line[24] is NullBasedArray[23]; 0 or 25
		/// throws IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal byte this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 1];
			}
			set
			{
				this.NullBasedArray[index - 1] = value;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.NullBasedArray.GetEnumerator();
		}
		global::System.Collections.Generic.IEnumerator<byte> global::System.Collections.Generic.IEnumerable<byte>.GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<byte>)this.NullBasedArray).GetEnumerator();
		}
		public static bool operator ==(BoardLine a, BoardLine b)
		{
			int i;
			for (i = 0;i < 24;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return false;
			}
			
			return true;
		}
		public static bool operator !=(BoardLine a, BoardLine b)
		{
			int i;
			for (i = 0;i < 24;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return true;
			}
			
			return false;
		}
	}
	#endregion
	
	#region SegmentCoords
	public sealed partial class SegmentCoords : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<byte>
	{
		/// <summary>
		/// 50 slots, zero-based; the game keeps the next head in slot 0 and segments from slot 1,
		/// and since tail stops at 48 the highest slot written is tail + 1 = 49.
		/// </summary>
		public byte[] NullBasedArray;
		public SegmentCoords()
		{
			this.NullBasedArray = new byte[50];
		}
		public SegmentCoords Clone()
		{
			SegmentCoords res = new SegmentCoords();
			Array.Copy(this.NullBasedArray, 0, res.NullBasedArray, 0, 50);
			return res;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal byte this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 0];
			}
			set
			{
				this.NullBasedArray[index - 0] = value;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.NullBasedArray.GetEnumerator();
		}
		global::System.Collections.Generic.IEnumerator<byte> global::System.Collections.Generic.IEnumerable<byte>.GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<byte>)this.NullBasedArray).GetEnumerator();
		}
		public static bool operator ==(SegmentCoords a, SegmentCoords b)
		{
			int i;
			for (i = 0;i < 50;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return false;
			}
			
			return true;
		}
		public static bool operator !=(SegmentCoords a, SegmentCoords b)
		{
			int i;
			for (i = 0;i < 50;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return true;
			}
			
			return false;
		}
	}
	#endregion
	
	#region LevelNames
	public sealed partial class LevelNames : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// Eight names, read through the one-based indexer as 1..8.
		/// </summary>
		public string[] NullBasedArray;
		public LevelNames()
		{
			this.NullBasedArray = new string[8];
			int i;
			for (i = 0;i < 8;i++)
			{
				// Slots that are never filled later stay empty strings instead of null.
				this.NullBasedArray[i] = "";
			}
			
		}
		/// <summary>
		/// Copies the eight string references; .NET strings are immutable, so the clone still
		/// cannot be changed through this instance.
		/// </summary>
		public LevelNames Clone()
		{
			LevelNames res = new LevelNames();
			Array.Copy(this.NullBasedArray, 0, res.NullBasedArray, 0, 8);
			return res;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal string this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 1];
			}
			set
			{
				this.NullBasedArray[index - 1] = value;
			}
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.NullBasedArray.GetEnumerator();
		}
		global::System.Collections.Generic.IEnumerator<string> global::System.Collections.Generic.IEnumerable<string>.GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Uses string ==, so two instances are equal when every slot holds the same text, even in
		/// different string objects.
		/// </summary>
		public static bool operator ==(LevelNames a, LevelNames b)
		{
			int i;
			for (i = 0;i < 8;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return false;
			}
			
			return true;
		}
		public static bool operator !=(LevelNames a, LevelNames b)
		{
			int i;
			for (i = 0;i < 8;i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
					return true;
			}
			
			return false;
		}
	}
	#endregion
	
	#region LevelMap
	public sealed class LevelMap
	{
		/// <summary>
		/// Indexed map[x][y]: the first index picks a column's BoardRow, the second the cell within
		/// it.
		/// </summary>
		public BoardRow[] NullBasedArray;
		/// <summary>
		/// Zero-based over 26 columns, 0..25, as the head stands on 0 or 25 for one tick before
		/// it wraps.
		/// </summary>
		public LevelMap()
		{
			this.NullBasedArray = new BoardRow[26];
			int i;
			for (i = 0;i < 26;i++)
			{
				this.NullBasedArray[i] = new BoardRow();
			}
			
		}
		/// <summary>
		/// No setter: callers change cells through the returned row, not the row reference itself.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal BoardRow this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 0];
			}
		}
	}
	#endregion
	
	#region RenderedMap
	public sealed class RenderedMap
	{
		/// <summary>
		/// 24 BoardLines, so both indexes of lastmap run 1..24, matching the loops in render; the
		/// cells 0 and 25 that LevelMap allows would throw here.
		/// </summary>
		public BoardLine[] NullBasedArray;
		/// <summary>
		/// One-based over 24 columns, 1..24: the cells as render last drew them.
		/// </summary>
		public RenderedMap()
		{
			this.NullBasedArray = new BoardLine[24];
			int i;
			for (i = 0;i < 24;i++)
			{
				this.NullBasedArray[i] = new BoardLine();
			}
			
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal BoardLine this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 1];
			}
		}
	}
	#endregion
	
	#region SnakeBody
	public sealed class SnakeBody
	{
		public SegmentCoords[] NullBasedArray;
		/// <summary>
		/// Slot 0 holds the x and slot 1 the y coordinates of the segments.
		/// </summary>
		public SnakeBody()
		{
			this.NullBasedArray = new SegmentCoords[2];
			int i;
			for (i = 0;i < 2;i++)
			{
				this.NullBasedArray[i] = new SegmentCoords();
			}
			
		}
		/// <summary>
		/// body[0][k] and body[1][k] together give the position of segment k.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal SegmentCoords this[int index]
		{
			get
			{
				return this.NullBasedArray[index - 0];
			}
		}
	}
	#endregion
}
