/*
 * Tests that each prompt wrapper hands its options to a native record and reads the user's answer
 * back from it. Each test makes a plain record with Host.New, may seed an answer under a name such
 * as "Value", wraps the pointer with Host.Wrap without ownership, calls the setters, and then
 * checks the record with Host.Read, HasId or IdCount. Host.Read joins every value stored under
 * each name, so a two-value option such as a range adds two numbers, and a boolean shows up as 1
 * or 0. The last tests cover null arguments, non-zero flags and disposal.
 */
using System;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using HostStandIn;
using Xunit;

// Tests count the host's live native objects, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PromptTests
{
	[Fact]
	public void AnglePrompt_PassesOptionsAndReadsTheAngle()
	{
		IntPtr native = Host.New();
		// The answer is seeded before the prompt is read, so Value has something to return;
		// nothing else puts a "Value" entry on the record.
		Host.Put(native, "Value", 0.75);
		// The record is wrapped as the default-answer subtype but used through the base type, so
		// the setters are checked on the base class. Passing false means disposing the wrapper
		// would not free the record.
		PromptAngle prompt = Host.Wrap<PromptAngleDefault>(native, false);
		prompt.SetAngleType((AngleType)2);
		prompt.SetRange(0.1, 1.2);
		prompt.SetUsebasePoint(true);
		prompt.SetUseDashedLine(true);
		prompt.SetUnit(3);
		prompt.SetPrecision(4);
		prompt.SetAllowNone(true);
		Assert.Equal(0.75, prompt.Value);
		// Seven names give eight numbers: AngleType 2, Range 0.1 and 1.2, then 1 for each true
		// flag, with Unit 3 and Precision 4 between them.
		Assert.Equal(new[] { 2, 0.1, 1.2, 1, 1, 3, 4, 1 },
			Host.Read(native, "AngleType", "Range", "UseBasePoint", "UseDashedLine", "Unit", "Precision", "AllowNone"));
	}

	[Fact]
	public void CornerPrompt_PassesOptions()
	{
		IntPtr native = Host.New();
		PromptCorner prompt = Host.Wrap<PromptCorner>(native, false);
		prompt.SetUseDashedLine(true);
		prompt.SetNoLimitsCheck(false);
		Assert.Equal(new double[] { 1, 0 }, Host.Read(native, "UseDashedLine", "NoLimitsCheck"));
	}

	[Fact]
	public void DistancePrompt_PassesOptionsAndReadsTheDistance()
	{
		IntPtr native = Host.New();
		Host.Put(native, "Value", 12.5);
		PromptDistance prompt = Host.Wrap<PromptDistanceDefault>(native, false);
		prompt.SetDistanceType((DistanceType)1);
		prompt.SetRange(1, 20);
		prompt.SetLimit(30);
		prompt.SetUseBasePoint(true);
		prompt.SetUseDashedLine(true);
		prompt.Set2dOnly(true);
		prompt.SetUnit(2);
		prompt.SetPrecision(3);
		prompt.SetAllowNone(true);
		prompt.SetSafeGuardRange(5, 15);
		prompt.SetUseSafeGuard(true);
		Assert.Equal(12.5, prompt.Value);
		// Eleven names give thirteen numbers, because Range (1, 20) and SafeGuardRange (5, 15)
		// each store two values.
		Assert.Equal(new double[] { 1, 1, 20, 30, 1, 1, 1, 2, 3, 1, 5, 15, 1 },
			Host.Read(native, "DistanceType", "Range", "Limit", "UseBasePoint", "UseDashedLine", "2dOnly", "Unit",
				"Precision", "AllowNone", "SafeGuardRange", "UseSafeGuard"));
	}

	[Fact]
	public void DoublePrompt_PassesOptionsAndReadsTheNumber()
	{
		IntPtr native = Host.New();
		Host.Put(native, "Value", -3.25);
		PromptDouble prompt = Host.Wrap<PromptDoubleDefault>(native, false);
		prompt.SetDoubleType((DoubleType)3);
		prompt.SetRange(-10, 10);
		prompt.SetUnit(1);
		prompt.SetPrecision(2);
		prompt.SetSafeGuardRange(-5, 5);
		prompt.SetUseSafeGuard(true);
		Assert.Equal(-3.25, prompt.Value);
		// Range (-10, 10) and SafeGuardRange (-5, 5) each add two values, so six names give eight
		// numbers, and negative bounds are kept.
		Assert.Equal(new double[] { 3, -10, 10, 1, 2, -5, 5, 1 },
			Host.Read(native, "DoubleType", "Range", "Unit", "Precision", "SafeGuardRange", "UseSafeGuard"));
	}

	[Fact]
	public void AnyPrompt_AppendsTrailingSpace()
	{
		IntPtr native = Host.New();
		// AppendTrailingSpace is called through the plain integer prompt type, and the test
		// expects a single 1 stored for it.
		Host.Wrap<PromptInteger>(native, false).AppendTrailingSpace();
		Assert.Equal(new double[] { 1 }, Host.Read(native, "AppendTrailingSpace"));
	}

	[Fact]
	public void IntegerStringAndKeywordPrompts_ReadTheAnswer()
	{
		IntPtr integer = Host.New(), text = Host.New(), keyword = Host.New();
		Host.Put(integer, "Value", 42);
		// PutText marshals the text as a wide string, so non-ASCII letters and the dash check that
		// the string prompt reads them back unchanged.
		Host.PutText(text, "Value", "Wall – Außen");
		Host.PutText(keyword, "Value", "Yes");
		PromptKeyword keywordPrompt = Host.Wrap<PromptKeywordDefault>(keyword, false);
		keywordPrompt.SetAllowNone(true);
		Assert.Equal(42, Host.Wrap<PromptIntegerDefault>(integer, false).Value);
		Assert.Equal("Wall – Außen", Host.Wrap<PromptStringDefault>(text, false).Value);
		Assert.Equal("Yes", keywordPrompt.Value);
		Assert.Equal(new double[] { 1 }, Host.Read(keyword, "AllowNone"));
	}

	[Fact]
	public void PointPrompt_PassesOptions()
	{
		IntPtr native = Host.New();
		PromptPoint prompt = Host.Wrap<PromptPoint>(native, false);
		prompt.SetUseBasePoint(true);
		prompt.SetUseDashedLine(false);
		prompt.SetNoLimitsCheck(true);
		prompt.SetAllowNone(true);
		// A setter called with false is expected to store 0 and not leave the entry out; otherwise
		// Host.Read would return three numbers.
		Assert.Equal(new double[] { 1, 0, 1, 1 }, Host.Read(native, "UseBasePoint", "UseDashedLine", "NoLimitsCheck", "AllowNone"));
	}

	[Fact]
	public void EntityPrompt_PassesClassesAndOptions()
	{
		IntPtr native = Host.New();
		RXClass wall = Host.Wrap<RXClass>(Host.New(), false);
		PromptEntity prompt = Host.Wrap<PromptEntity>(native, false);
		prompt.AddAllowedClass(wall, true);
		prompt.FilterLockedLayers = true;
		prompt.SetAllowNone(true);
		prompt.SetUseShortErrorMessage(true);
		// The class is expected in the "AllowedClasses" id list under its native pointer, and the
		// boolean argument as AllowedClassIsA.
		Assert.True(Host.HasId(native, "AllowedClasses", wall.UnmanagedObject.ToInt64()));
		Assert.True(prompt.FilterLockedLayers);
		Assert.Equal(new double[] { 1, 1, 1, 1 },
			Host.Read(native, "AllowedClassIsA", "FilterLockedLayers", "AllowNone", "UseShortErrorMessage"));
	}

	[Fact]
	public void EntitySetPrompt_PassesClassesFiltersAndSpaceRules()
	{
		IntPtr native = Host.New();
		RXClass door = Host.Wrap<RXClass>(Host.New(), false);
		ClassificationCollection classifications = Host.Wrap<ClassificationCollection>(Host.New(), false);
		PromptEntitySet prompt = Host.Wrap<PromptVariableEntitySet>(native, false);
		prompt.AddAllowedClass(door, false);
		prompt.AddAllowedClassifications(classifications);
		prompt.FilterLockedLayers = true;
		prompt.DisallowPickfirstSet = true;
		prompt.RejectNonCurrentSpace = true;
		prompt.RejectPaperSpaceViewport = true;
		prompt.FilterEntitiesNotInWorkSet = true;
		prompt.SetSkipFullReset(true);
		Assert.True(Host.HasId(native, "AllowedClasses", door.UnmanagedObject.ToInt64()));
		Assert.True(Host.HasId(native, "AllowedClassifications", classifications.UnmanagedObject.ToInt64()));
		Assert.True(prompt.FilterLockedLayers && prompt.DisallowPickfirstSet && prompt.RejectNonCurrentSpace
			&& prompt.RejectPaperSpaceViewport && prompt.FilterEntitiesNotInWorkSet);
		// AddAllowedClass was called with false here, so AllowedClassIsA is expected to be 0.
		Assert.Equal(new double[] { 0, 1 }, Host.Read(native, "AllowedClassIsA", "SkipFullReset"));
	}

	[Fact]
	public void SingleEntitySetPrompt_AllowsNone()
	{
		IntPtr native = Host.New();
		Host.Wrap<PromptEntitySetSingleLayerWildcard>(native, false).SetAllowNone(true);
		Assert.Equal(new double[] { 1 }, Host.Read(native, "AllowNone"));
	}

	[Fact]
	public void SubentityPrompt_PassesOptionsAndReadsThePicks()
	{
		IntPtr native = Host.New();
		Host.Put(native, "ValidSubEntityData", 1);
		// 5000000000 does not fit in an int, so reading it back through GsMarkerAt(2) checks that
		// markers travel as 64-bit values.
		foreach (long marker in new long[] { 11, 12, 5000000000 })
		{
			Host.AddId(native, "GsMarkers", marker);
		}
		PromptSubentity prompt = Host.Wrap<PromptSubentity>(native, false);
		prompt.SetAllowNone(true);
		prompt.SetAllowMultipleSelect(true);
		prompt.SetFilterType(4);
		Assert.True(prompt.ValidSubEntityData);
		Assert.Equal(3, prompt.PickCount);
		Assert.Equal(5000000000, prompt.GsMarkerAt(2));
		Assert.Equal(new double[] { 1, 1, 4 }, Host.Read(native, "AllowNone", "AllowMultipleSelect", "FilterType"));
	}

	[Fact]
	public void NestedEntityPrompt_PassesOptionsAndReadsThePick()
	{
		IntPtr native = Host.New();
		Host.Put(native, "WasTransspatiallySelected", 1);
		Host.Put(native, "EntityLocation", 2);
		Host.AddId(native, "GsMarkers", 77);
		PromptNestedEntity prompt = Host.Wrap<PromptNestedEntity>(native, false);
		prompt.SetAllowTransspatial(true);
		prompt.FilterEntitiesNotInWorkSet = true;
		prompt.SetPromptForSpecificWhenNested(true);
		Assert.True(prompt.WasTransspatiallySelected);
		Assert.True(prompt.FilterEntitiesNotInWorkSet);
		Assert.Equal(2, (int)prompt.EntityLocation);
		Assert.Equal(77, prompt.GsMarker);
		Assert.Equal(new double[] { 1, 1 }, Host.Read(native, "AllowTransspatial", "PromptForSpecificWhenNested"));
	}

	[Fact]
	public void NestedEntitySetPrompt_PassesOptionsAndReadsThePicks()
	{
		IntPtr native = Host.New(), container = Host.New();
		// Two values are stored, one for each pick: the first pick was not chosen across spaces
		// and the second was.
		Host.Put(native, "WasTransspatiallySelected", 0, 1);
		Host.Put(native, "EntityLocation", 3, 4);
		Host.Put(native, "LastSelectionSetStatus", 2);
		Host.Put(native, "UseCrossingWindow", 1);
		// The container's pointer is stored as an id, and IdAndBlockRefPathContainer is expected
		// to wrap that same pointer.
		Host.AddId(native, "IdAndBlockRefPathContainer", container.ToInt64());
		RXClass column = Host.Wrap<RXClass>(Host.New(), false);
		EntityCollectorFilter filter = Host.Wrap<EntityCollectorFilter>(Host.New(), false);
		PromptNestedEntitySet prompt = Host.Wrap<PromptNestedEntitySet>(native, false);
		prompt.SetAllowTransspatial(true);
		prompt.AddAllowedClass(column, true);
		prompt.FilterLockedLayers = true;
		prompt.DisallowPickfirstSet = true;
		prompt.FilterEntitiesNotInWorkSet = true;
		prompt.AppendFilter(filter);
		prompt.AutoSelectTopMostBlock = true;
		prompt.SetUseCurrentViewport(true);
		prompt.SetSkipFullReset(true);
		prompt.RejectNoneCurrentSpace = true;
		prompt.RejectPaperSpaceViewport = true;
		prompt.SetUserHighLightFlag(true);
		Assert.False(prompt.WasTransspatiallySelected(0));
		Assert.True(prompt.WasTransspatiallySelected(1));
		// EntityLocation(1) reads the second stored value, 4, and not the first one, 3.
		Assert.Equal(4, (int)prompt.EntityLocation(1));
		Assert.Equal(2, (int)prompt.LastSelectionSetStatus);
		Assert.True(prompt.UseCrossingWindow);
		Assert.Equal(container, prompt.IdAndBlockRefPathContainer.UnmanagedObject);
		Assert.True(Host.HasId(native, "AllowedClasses", column.UnmanagedObject.ToInt64()));
		Assert.True(Host.HasId(native, "Filters", filter.UnmanagedObject.ToInt64()));
		Assert.True(prompt.FilterLockedLayers && prompt.DisallowPickfirstSet && prompt.FilterEntitiesNotInWorkSet
			&& prompt.AutoSelectTopMostBlock && prompt.RejectNoneCurrentSpace && prompt.RejectPaperSpaceViewport);
		Assert.Equal(new double[] { 1, 1, 1, 1, 1 },
			Host.Read(native, "AllowTransspatial", "AllowedClassIsA", "UseCurrentViewport", "SkipFullReset", "UserHighLightFlag"));
	}

	[Fact]
	public void NullClassOrClassifications_RaiseThroughInteropCheck()
	{
		RXClass noClass = null;
		// A null class is expected to raise InvalidOperationException, the type Interop.Check
		// throws for a non-zero status, on each of the three prompt types.
		Assert.Throws<InvalidOperationException>(() => Host.Wrap<PromptEntity>(Host.New(), false).AddAllowedClass(noClass, true));
		Assert.Throws<InvalidOperationException>(() => Host.Wrap<PromptEntitySet>(Host.New(), false).AddAllowedClass(noClass, true));
		Assert.Throws<InvalidOperationException>(() => Host.Wrap<PromptEntitySet>(Host.New(), false).AddAllowedClassifications(null));
		Assert.Throws<InvalidOperationException>(() => Host.Wrap<PromptNestedEntitySet>(Host.New(), false).AddAllowedClass(noClass, true));
	}

	[Fact]
	public void NullFilter_IsLeftUnchecked()
	{
		IntPtr native = Host.New();
		// A null filter raises nothing and adds nothing, so the "Filters" list stays empty.
		Host.Wrap<PromptNestedEntitySet>(native, false).AppendFilter(null);
		Assert.Equal(0, Host.IdCount(native, "Filters"));
	}

	[Fact]
	public void NonzeroNativeFlags_ReadAsTrue()
	{
		IntPtr native = Host.New();
		// 255 and -1 are neither 0 nor 1; the test expects any non-zero stored flag to read as
		// true.
		Host.Put(native, "FilterLockedLayers", 255);
		Host.Put(native, "ValidSubEntityData", -1);
		Assert.True(Host.Wrap<PromptEntity>(native, false).FilterLockedLayers);
		Assert.True(Host.Wrap<PromptEntitySet>(native, false).FilterLockedLayers);
		Assert.True(Host.Wrap<PromptSubentity>(native, false).ValidSubEntityData);
	}

	[Fact]
	public void DisposingAnOwningPrompt_LeavesTheNativePromptAlive()
	{
		IntPtr native = Host.New();
		int alive = Host.AliveCount();
		// The wrapper owns its record, yet disposing it leaves the live count unchanged. The test
		// then frees the record itself, so later tests counting live records start from a balanced
		// total.
		Host.Wrap<PromptString>(native, true).Dispose();
		Assert.Equal(alive, Host.AliveCount());
		Host.Free(native);
	}
}
