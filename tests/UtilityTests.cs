/*
 * Tests for the keyword list, a single keyword entry, the cloning helper, the drawing comparison
 * options and the isolation queries, all run against plain native records. The keyword tests build
 * a list with Host.AddKeyword and check count, copying, enumeration, ranges, the default entry and
 * freeing. The rest set options through the wrappers and check what lands on the records, which
 * exceptions are raised and how the live record count changes.
 */
using System;
using System.Collections;
using System.Linq;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using HostStandIn;
using Xunit;

public class UtilityTests
{
	/// <summary>
	/// Each entry's global keyword is the local one in upper case and its option string is the
	/// local one in brackets, so "yes" becomes "YES" and "[yes]". The owning argument decides
	/// whether disposing the list frees the native objects.
	/// </summary>
	private static KeywordCollection Keywords(bool owning, params string[] locals)
	{
		IntPtr native = Host.New();
		foreach (string local in locals)
		{
			Host.AddKeyword(native, local, local.ToUpperInvariant(), "[" + local + "]");
		}
		return Host.Wrap<KeywordCollection>(native, owning);
	}

	/// <summary>
	/// Reads one flag per entry through the non-generic enumerator, in list order.
	/// </summary>
	private static bool[] Flags(KeywordCollection keywords, Func<KeywordInfo, bool> flag)
	{
		return ((IEnumerable)keywords).Cast<KeywordInfo>().Select(flag).ToArray();
	}

	[Fact]
	public void KeywordList_CountsCopiesEnumeratesAndDeletes()
	{
		KeywordCollection keywords = Keywords(false, "yes", "no", "all");
		KeywordInfo[] copy = new KeywordInfo[4];
		((ICollection)keywords).CopyTo(copy, 1);
		Assert.Equal(3, keywords.Count);
		Assert.Equal("no", keywords.GetAt(1).LocalKeyword);
		Assert.Equal(new[] { null, "yes", "no", "all" }, copy.Select(k => k?.LocalKeyword));
		Assert.Equal(new[] { "YES", "NO", "ALL" }, ((IEnumerable)keywords).Cast<KeywordInfo>().Select(k => k.GlobalKeyword));
		keywords.DeleteAll();
		Assert.Empty(keywords);
	}

	[Fact]
	public void KeywordList_VisibleAndEnabledRangesIncludeTheEnd()
	{
		KeywordCollection keywords = Keywords(false, "a", "b", "c", "d");
		// Both ends of the range are included, so 1 to 2 affects b and c, and 0 to 0 affects only
		// a; the other entries stay false.
		keywords.SetVisible(true, 1, 2);
		keywords.SetEnabled(true, 0, 0);
		Assert.Equal(new[] { false, true, true, false }, Flags(keywords, k => k.IsVisible));
		Assert.Equal(new[] { true, false, false, false }, Flags(keywords, k => k.IsEnabled));
	}

	[Fact]
	public void KeywordList_MarksOneDefault()
	{
		KeywordCollection keywords = Keywords(false, "a", "b", "c");
		keywords.SetAsDefault(0);
		// Only the last call to SetAsDefault is expected to stay in force, so a loses its default
		// when c is marked.
		keywords.SetAsDefault(2);
		Assert.Equal(new[] { false, false, true }, Flags(keywords, k => k.IsDefault));
	}

	[Fact]
	public void KeywordList_CopyToChecksItsArguments()
	{
		ICollection keywords = Keywords(false, "a", "b");
		Assert.Throws<ArgumentNullException>(() => keywords.CopyTo(null, 0));
		Assert.Throws<ArgumentException>(() => keywords.CopyTo(new object[2, 2], 0));
		Assert.Throws<ArgumentOutOfRangeException>(() => keywords.CopyTo(new object[2], -1));
		// Index 2 in a two-slot array is out of range, and index 1 leaves one slot for two
		// entries; both raise ArgumentOutOfRangeException, not a plain ArgumentException.
		Assert.Throws<ArgumentOutOfRangeException>(() => keywords.CopyTo(new object[2], 2));
		Assert.Throws<ArgumentOutOfRangeException>(() => keywords.CopyTo(new object[2], 1));
		((ICollection)Keywords(false)).CopyTo(new object[0], 0);
	}

	[Fact]
	public void KeywordList_FreesItsEntriesOnlyWhenItOwnsThem()
	{
		// The list and its two entries count as three live records. Disposing an entry taken from
		// GetAt frees nothing, while disposing the owning list frees all three.
		int alive = Host.AliveCount();
		KeywordCollection keywords = Keywords(true, "a", "b");
		keywords.GetAt(0).Dispose();
		Assert.Equal(alive + 3, Host.AliveCount());
		keywords.Dispose();
		Assert.Equal(alive, Host.AliveCount());
	}

	[Fact]
	public void KeywordInfo_ReadsItsTextsAndFlags()
	{
		IntPtr list = Host.New();
		IntPtr entry = Host.AddKeyword(list, "Größe", "Size", "Größe/Size");
		KeywordInfo keyword = new KeywordInfo(entry, false);
		keyword.IsVisible = true;
		keyword.IsEnabled = false;
		keyword.IsDefault = true;
		Assert.Equal(new[] { "Größe", "Size", "Größe/Size" }, new[] { keyword.LocalKeyword, keyword.GlobalKeyword, keyword.OptionString });
		Assert.Equal(new[] { true, false, true }, new[] { keyword.IsVisible, keyword.IsEnabled, keyword.IsDefault });
		// A stored 255 is expected to read as true, the same as 1.
		Host.Put(entry, "IsEnabled", 255);
		Assert.True(keyword.IsEnabled);
	}

	[Fact]
	public void CloningHelper_ClonesIdsWithItsOptions()
	{
		IntPtr native = Host.New();
		Database source = Host.Wrap<Database>(Host.New(), false), destination = Host.Wrap<Database>(Host.New(), false);
		RXClass wall = Host.Wrap<RXClass>(Host.New(), false);
		ObjectIdCollection ids = new ObjectIdCollection();
		ids.Add(new ObjectId(new IntPtr(5)));
		ids.Add(new ObjectId(new IntPtr(6)));
		CloningHelper helper = Host.Wrap<CloningHelper>(native, false);
		helper.UseTransactions = true;
		helper.OverwriteDependentAutoCADObjects = true;
		helper.IncludeDefaultDisplaySystem = true;
		helper.MergeType = (DictionaryRecordMergeBehavior)2;
		// Both ids are expected in the destination's "Ids" list, the class under "Class", and the
		// boolean argument as "IsA".
		helper.Clone(source, destination, ids, wall, true);
		Assert.True(helper.UseTransactions && helper.OverwriteDependentAutoCADObjects && helper.IncludeDefaultDisplaySystem);
		Assert.Equal(2, (int)helper.MergeType);
		Assert.Equal(2, Host.IdCount(destination.UnmanagedObject, "Ids"));
		Assert.True(Host.HasId(destination.UnmanagedObject, "Ids", 6));
		Assert.True(Host.HasId(native, "Class", wall.UnmanagedObject.ToInt64()));
		Assert.Equal(new double[] { 1 }, Host.Read(native, "IsA"));
	}

	[Fact]
	public void CloningHelper_RaisesANullDatabaseStatus()
	{
		CloningHelper helper = Host.Wrap<CloningHelper>(Host.New(), false);
		Database destination = Host.Wrap<Database>(Host.New(), false);
		// A null source database is expected to raise InvalidOperationException and not a null
		// reference error.
		Assert.Throws<InvalidOperationException>(() => helper.Clone(null, destination, new ObjectIdCollection(), null, false));
	}

	[Fact]
	public void CloningHelper_TearsDownTheHelperItOwns()
	{
		IntPtr native = Host.New();
		int alive = Host.AliveCount();
		// Unlike the owning prompt, the owning helper frees its record when disposed, so the live
		// count drops by one.
		Host.Wrap<CloningHelper>(native, true).Dispose();
		Assert.Equal(alive - 1, Host.AliveCount());
	}

	[Fact]
	public void DrawingCompare_SetsOptionsWhileAComparisonIsOpen()
	{
		// The open state is process-wide, so each comparison test sets it first and does not rely
		// on an earlier test.
		Host.SetCompareOpen(true);
		DrawingCompare.IsZoomToEnabled = true;
		DrawingCompare.IsComparePaletteVisible = true;
		Assert.True(DrawingCompare.IsZoomToEnabled && DrawingCompare.IsComparePaletteVisible);
		DrawingCompare.IsComparePaletteVisible = false;
		Assert.False(DrawingCompare.IsComparePaletteVisible);
	}

	[Fact]
	public void DrawingCompare_RefusesOptionsWhileNoComparisonIsOpen()
	{
		Host.SetCompareOpen(false);
		Assert.Throws<InvalidOperationException>(() => DrawingCompare.IsZoomToEnabled = true);
		Assert.Throws<InvalidOperationException>(() => DrawingCompare.IsComparePaletteVisible = true);
	}

	[Fact]
	public void IsolateObjects_TellsIsolatedIdsFromOthers()
	{
		Database db = Host.Wrap<Database>(Host.New(), false);
		Assert.False(IsolateObjects.IsIsolatedObjects(db));
		// Adding id 9 to the "Isolated" list turns IsIsolatedObjects true. After that only 9
		// counts as isolated, and 10 does not.
		Host.AddId(db.UnmanagedObject, "Isolated", 9);
		Assert.True(IsolateObjects.IsIsolatedObjects(db));
		Assert.True(IsolateObjects.IsObjectIsolated(db, new ObjectId(new IntPtr(9))));
		Assert.False(IsolateObjects.IsObjectIsolated(db, new ObjectId(new IntPtr(10))));
	}
}
