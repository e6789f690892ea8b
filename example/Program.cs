// Runs each job of the library once. The host stand-in plays the host CAD program: it makes the
// native objects, answers as the user would, and shows what the wrappers passed to it.
using System;
using System.Collections;
using System.Linq;
using Autodesk.Aec.ApplicationServices.Utility;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using HostStandIn;

// Builds the "passed" part of each printout by reading back, per option name, the values the host
// recorded on the native object, joined with ".."; a range set with 0 and 1.571 prints as "Range
// 0..1.571".
string Options(IntPtr native, params string[] names) =>
	string.Join(", ", names.Select(name => name + " " + string.Join("..", Host.Read(native, name))));
// Makes a native object with one field preset, so that a wrapper's getter has an answer to read.
// Extra numbers fill further indices, as in the two-entry answer of the nested set.
IntPtr Answer(string name, params double[] values)
{
	IntPtr native = Host.New();
	Host.Put(native, name, values);
	return native;
}

IntPtr angle = Answer("Value", 0.785);
// Created as the Default variant and held as the base type, which compiles because
// PromptAngleDefault derives from PromptAngle. Most wrappers get false as the second argument; the
// keyword list and cloning helper, whose release is counted later, get true.
PromptAngle anglePrompt = Host.Wrap<PromptAngleDefault>(angle, false);
// The enums declare no members, so a value can only be chosen by casting a number, which reaches
// native code unchanged.
anglePrompt.SetAngleType((AngleType)1);
anglePrompt.SetRange(0, 1.571);
anglePrompt.SetUsebasePoint(true);
anglePrompt.SetUseDashedLine(true);
anglePrompt.SetUnit(3);
anglePrompt.SetPrecision(2);
anglePrompt.SetAllowNone(false);
Console.WriteLine($"1 angle: host answered 0.785, read {anglePrompt.Value}; passed {Options(angle, "AngleType", "Range", "UseBasePoint", "UseDashedLine", "Unit", "Precision", "AllowNone")}");

IntPtr corner = Host.New();
// No answer is preset for the corner prompt, so only its two options are read back.
PromptCorner cornerPrompt = Host.Wrap<PromptCorner>(corner, false);
cornerPrompt.SetUseDashedLine(true);
cornerPrompt.SetNoLimitsCheck(true);
Console.WriteLine($"2 corner: passed {Options(corner, "UseDashedLine", "NoLimitsCheck")}");

IntPtr distance = Answer("Value", 2400);
PromptDistance distancePrompt = Host.Wrap<PromptDistanceDefault>(distance, false);
distancePrompt.SetDistanceType((DistanceType)1);
// Range, limit and safeguard range are separate native calls: here 100..5000, 6000 and 200..4000,
// each reported under its own option name.
distancePrompt.SetRange(100, 5000);
distancePrompt.SetLimit(6000);
distancePrompt.SetUseBasePoint(true);
distancePrompt.SetUseDashedLine(false);
distancePrompt.Set2dOnly(true);
distancePrompt.SetUnit(2);
distancePrompt.SetPrecision(0);
distancePrompt.SetAllowNone(true);
distancePrompt.SetSafeGuardRange(200, 4000);
distancePrompt.SetUseSafeGuard(true);
Console.WriteLine($"3 distance: host answered 2400, read {distancePrompt.Value}; passed {Options(distance, "DistanceType", "Range", "Limit", "UseBasePoint", "UseDashedLine", "2dOnly", "Unit", "Precision", "AllowNone", "SafeGuardRange", "UseSafeGuard")}");

IntPtr number = Answer("Value", 1.5);
PromptDouble doublePrompt = Host.Wrap<PromptDoubleDefault>(number, false);
doublePrompt.SetDoubleType((DoubleType)2);
doublePrompt.SetRange(0, 10);
doublePrompt.SetUnit(1);
doublePrompt.SetPrecision(3);
doublePrompt.SetSafeGuardRange(0.5, 5);
doublePrompt.SetUseSafeGuard(true);
Console.WriteLine($"4 number: host answered 1.5, read {doublePrompt.Value}; passed {Options(number, "DoubleType", "Range", "Unit", "Precision", "SafeGuardRange", "UseSafeGuard")}");

// Called on the number prompt, so the option lands on the same native object and is read back from
// number; the native entry point takes the base prompt type.
doublePrompt.AppendTrailingSpace();
Console.WriteLine($"5 trailing space: passed {Options(number, "AppendTrailingSpace")}");

IntPtr integer = Answer("Value", 7);
// Made and read in one expression and not kept, since only the answer 7 is checked.
Console.WriteLine($"6 integer: host answered 7, read {Host.Wrap<PromptIntegerDefault>(integer, false).Value}");

IntPtr text = Host.New();
// Text answers go in through PutText because Answer takes only numbers.
Host.PutText(text, "Value", "Level 2");
Console.WriteLine($"7 string: host answered \"Level 2\", read \"{Host.Wrap<PromptStringDefault>(text, false).Value}\"");

IntPtr keyword = Host.New();
Host.PutText(keyword, "Value", "Undo");
PromptKeyword keywordPrompt = Host.Wrap<PromptKeywordDefault>(keyword, false);
keywordPrompt.SetAllowNone(true);
Console.WriteLine($"8 keyword: host answered \"Undo\", read \"{keywordPrompt.Value}\"; passed {Options(keyword, "AllowNone")}");

IntPtr point = Host.New();
PromptPoint pointPrompt = Host.Wrap<PromptPoint>(point, false);
pointPrompt.SetUseBasePoint(true);
pointPrompt.SetUseDashedLine(true);
pointPrompt.SetNoLimitsCheck(false);
pointPrompt.SetAllowNone(true);
Console.WriteLine($"9 point: passed {Options(point, "UseBasePoint", "UseDashedLine", "NoLimitsCheck", "AllowNone")}");

// One class wrapper over a fresh native object serves as the allowed class for the entity,
// entity-set and nested-set prompts and as the class given to Clone.
RXClass wallClass = Host.Wrap<RXClass>(Host.New(), false);
IntPtr entity = Host.New();
PromptEntity entityPrompt = Host.Wrap<PromptEntity>(entity, false);
// The second argument is reported as the "AllowedClassIsA" option, and each added class raises the
// "AllowedClasses" count by one, so this prompt reports 1.
entityPrompt.AddAllowedClass(wallClass, true);
entityPrompt.FilterLockedLayers = true;
entityPrompt.SetAllowNone(false);
entityPrompt.SetUseShortErrorMessage(true);
Console.WriteLine($"10 entity: allowed classes {Host.IdCount(entity, "AllowedClasses")}, locked layers filtered {entityPrompt.FilterLockedLayers}; passed {Options(entity, "AllowedClassIsA", "AllowNone", "UseShortErrorMessage")}");

// An empty classification collection; adding it to each entity set raises the "classifications"
// count, which shows that the call reached native code.
ClassificationCollection classifications = Host.Wrap<ClassificationCollection>(Host.New(), false);
// All three wrapper types are held as PromptEntitySet, so one loop body sends the same settings
// through each, and GetType().Name tells the printouts apart.
foreach (PromptEntitySet entitySetPrompt in new PromptEntitySet[] { Host.Wrap<PromptEntitySet>(Host.New(), false),
	Host.Wrap<PromptEntitySetLayerWildcard>(Host.New(), false), Host.Wrap<PromptVariableEntitySet>(Host.New(), false) })
{
	entitySetPrompt.AddAllowedClass(wallClass, false);
	entitySetPrompt.AddAllowedClassifications(classifications);
	entitySetPrompt.FilterLockedLayers = true;
	entitySetPrompt.DisallowPickfirstSet = true;
	entitySetPrompt.RejectNonCurrentSpace = true;
	entitySetPrompt.RejectPaperSpaceViewport = false;
	entitySetPrompt.FilterEntitiesNotInWorkSet = true;
	entitySetPrompt.SetSkipFullReset(true);
	// UnmanagedObject gives the native pointer behind the wrapper, which the host reads for its
	// counts and options.
	IntPtr entitySet = entitySetPrompt.UnmanagedObject;
	// The five flags are read back through the wrapper's getters, not from the host, so each line
	// checks the set and get paths together.
	Console.WriteLine($"11 {entitySetPrompt.GetType().Name}: allowed classes {Host.IdCount(entitySet, "AllowedClasses")}, classifications {Host.IdCount(entitySet, "AllowedClassifications")}; "
		+ $"read back locked layers {entitySetPrompt.FilterLockedLayers}, no pickfirst {entitySetPrompt.DisallowPickfirstSet}, non-current space {entitySetPrompt.RejectNonCurrentSpace}, "
		+ $"paper space viewport {entitySetPrompt.RejectPaperSpaceViewport}, not in work set {entitySetPrompt.FilterEntitiesNotInWorkSet}; passed {Options(entitySet, "AllowedClassIsA", "SkipFullReset")}");
}

foreach (PromptEntitySetSingle singlePrompt in new[] { Host.Wrap<PromptEntitySetSingle>(Host.New(), false),
	Host.Wrap<PromptEntitySetSingleLayerWildcard>(Host.New(), false) })
{
	singlePrompt.SetAllowNone(true);
	Console.WriteLine($"12 {singlePrompt.GetType().Name}: passed {Options(singlePrompt.UnmanagedObject, "AllowNone")}");
}

// ValidSubEntityData is preset to 1 and two markers are added in order, so the prompt reads pick
// count 2, marker 3 at index 0 and marker 8 at index 1.
IntPtr subentity = Answer("ValidSubEntityData", 1);
Host.AddId(subentity, "GsMarkers", 3);
Host.AddId(subentity, "GsMarkers", 8);
PromptSubentity subentityPrompt = Host.Wrap<PromptSubentity>(subentity, false);
subentityPrompt.SetAllowNone(false);
subentityPrompt.SetAllowMultipleSelect(true);
subentityPrompt.SetFilterType(2);
Console.WriteLine($"13 subentity: host picked markers 3 and 8, read valid {subentityPrompt.ValidSubEntityData}, count {subentityPrompt.PickCount}, "
	+ $"markers {subentityPrompt.GsMarkerAt(0)} and {subentityPrompt.GsMarkerAt(1)}; passed {Options(subentity, "AllowNone", "AllowMultipleSelect", "FilterType")}");

// One nested pick with transspatial flag 1, location 2 and marker 41; the location is cast to int
// for printing because its enum has no named members.
IntPtr nested = Answer("WasTransspatiallySelected", 1);
Host.Put(nested, "EntityLocation", 2);
Host.AddId(nested, "GsMarkers", 41);
PromptNestedEntity nestedPrompt = Host.Wrap<PromptNestedEntity>(nested, false);
nestedPrompt.SetAllowTransspatial(true);
nestedPrompt.FilterEntitiesNotInWorkSet = true;
nestedPrompt.SetPromptForSpecificWhenNested(true);
Console.WriteLine($"14 nested entity: host picked marker 41 at location 2 across spaces, read marker {nestedPrompt.GsMarker}, location {(int)nestedPrompt.EntityLocation}, "
	+ $"transspatial {nestedPrompt.WasTransspatiallySelected}, not in work set {nestedPrompt.FilterEntitiesNotInWorkSet}; passed {Options(nested, "AllowTransspatial", "PromptForSpecificWhenNested")}");

// The numbers are per-pick values: index 0 gets 0 and index 1 gets 1, so the two reads print False
// and True, and locations 1 and 3 are stored the same way.
IntPtr nestedSet = Answer("WasTransspatiallySelected", 0, 1);
// A separate native object is registered as the container; the wrapper returned by
// IdAndBlockRefPathContainer is compared with it by pointer.
IntPtr container = Host.New();
Host.Put(nestedSet, "EntityLocation", 1, 3);
Host.Put(nestedSet, "LastSelectionSetStatus", 2);
Host.Put(nestedSet, "UseCrossingWindow", 1);
Host.AddId(nestedSet, "IdAndBlockRefPathContainer", container.ToInt64());
PromptNestedEntitySet nestedSetPrompt = Host.Wrap<PromptNestedEntitySet>(nestedSet, false);
nestedSetPrompt.SetAllowTransspatial(true);
nestedSetPrompt.AddAllowedClass(wallClass, true);
nestedSetPrompt.FilterLockedLayers = true;
nestedSetPrompt.DisallowPickfirstSet = false;
nestedSetPrompt.FilterEntitiesNotInWorkSet = true;
nestedSetPrompt.AppendFilter(Host.Wrap<EntityCollectorFilter>(Host.New(), false));
nestedSetPrompt.AutoSelectTopMostBlock = true;
nestedSetPrompt.SetUseCurrentViewport(true);
nestedSetPrompt.SetSkipFullReset(false);
nestedSetPrompt.RejectNoneCurrentSpace = true;
nestedSetPrompt.RejectPaperSpaceViewport = true;
nestedSetPrompt.SetUserHighLightFlag(true);
Console.WriteLine($"15 nested entity set: host picked two, the second across spaces, at locations 1 and 3; read transspatial {nestedSetPrompt.WasTransspatiallySelected(0)}/{nestedSetPrompt.WasTransspatiallySelected(1)}, "
	+ $"locations {(int)nestedSetPrompt.EntityLocation(0)}/{(int)nestedSetPrompt.EntityLocation(1)}, status {(int)nestedSetPrompt.LastSelectionSetStatus}, crossing window {nestedSetPrompt.UseCrossingWindow}, "
	+ $"container given back {nestedSetPrompt.IdAndBlockRefPathContainer.UnmanagedObject == container}, filters {Host.IdCount(nestedSet, "Filters")}, locked layers {nestedSetPrompt.FilterLockedLayers}, "
	+ $"no pickfirst {nestedSetPrompt.DisallowPickfirstSet}, not in work set {nestedSetPrompt.FilterEntitiesNotInWorkSet}, top-most block {nestedSetPrompt.AutoSelectTopMostBlock}, "
	+ $"none-current space {nestedSetPrompt.RejectNoneCurrentSpace}, paper space viewport {nestedSetPrompt.RejectPaperSpaceViewport}; "
	+ $"passed {Options(nestedSet, "AllowTransspatial", "AllowedClassIsA", "UseCurrentViewport", "SkipFullReset", "UserHighLightFlag")}");

// The baseline is taken before the keyword array is created, so the difference counts the array
// and whatever AddKeyword makes for its three entries.
int aliveBefore = Host.AliveCount();
IntPtr keywordArray = Host.New();
foreach (string local in new[] { "Yes", "No", "All" })
{
	// Each entry gets a local keyword, its upper-case form as the global keyword, and an option
	// string, so "Yes" becomes Yes, YES and "Yes option".
	Host.AddKeyword(keywordArray, local, local.ToUpperInvariant(), local + " option");
}
// true marks this list as the owner of the native array, which the Dispose step and the count
// after it measure.
KeywordCollection keywords = Host.Wrap<KeywordCollection>(keywordArray, true);
// The start and end indices go to native code unchanged: visibility over 0 to 1, enabled over 1 to
// 2, and entry 2 (All) set as the default.
keywords.SetVisible(true, 0, 1);
keywords.SetEnabled(true, 1, 2);
keywords.SetAsDefault(2);
// The array is sized from Count, and the ICollection cast reaches the collection's CopyTo; the
// IEnumerable cast below walks the same entries as KeywordInfo objects.
KeywordInfo[] copied = new KeywordInfo[keywords.Count];
((ICollection)keywords).CopyTo(copied, 0);
Console.WriteLine($"16 keyword list: host gave Yes, No, All; count {keywords.Count}, copied {string.Join(" ", copied.Select(k => k.LocalKeyword))}, "
	+ "visible/enabled/default " + string.Join(" ", ((IEnumerable)keywords).Cast<KeywordInfo>().Select(k => $"{k.LocalKeyword}:{k.IsVisible}/{k.IsEnabled}/{k.IsDefault}")));
// Measured before DeleteAll, so it is the native cost of the filled list; the next two printouts
// show what DeleteAll and Dispose release.
int nativeKeywordObjects = Host.AliveCount() - aliveBefore;
keywords.DeleteAll();
Console.WriteLine($"   native objects {nativeKeywordObjects}; after DeleteAll count {keywords.Count}, native objects {Host.AliveCount() - aliveBefore}");
keywords.Dispose();
Console.WriteLine($"   after disposing the owning list native objects {Host.AliveCount() - aliveBefore}");

// One keyword is added to an array that is never wrapped, and its entry pointer is wrapped alone
// with false; the umlaut checks that UTF-16 text survives the read.
IntPtr entry = Host.AddKeyword(Host.New(), "Höhe", "Height", "Höhe/Height");
KeywordInfo info = new KeywordInfo(entry, false);
info.IsVisible = true;
info.IsEnabled = false;
info.IsDefault = true;
Console.WriteLine($"17 keyword: host gave Höhe, Height, Höhe/Height; read {info.LocalKeyword}, {info.GlobalKeyword}, {info.OptionString}, "
	+ $"visible {info.IsVisible}, enabled {info.IsEnabled}, default {info.IsDefault}");

Database source = Host.Wrap<Database>(Host.New(), false), destination = Host.Wrap<Database>(Host.New(), false);
ObjectIdCollection cloneIds = new ObjectIdCollection();
// The ids come from raw pointers 101 and 102, which the host then looks up in the destination's
// "Ids" list.
cloneIds.Add(new ObjectId(new IntPtr(101)));
cloneIds.Add(new ObjectId(new IntPtr(102)));
// The helper's native object exists before the baseline, so after the using block the drop in live
// objects counts the helper itself.
IntPtr helperNative = Host.New();
aliveBefore = Host.AliveCount();
// Wrapped with true, so leaving the using block disposes the helper and its native object.
using (CloningHelper helper = Host.Wrap<CloningHelper>(helperNative, true))
{
	helper.UseTransactions = true;
	helper.OverwriteDependentAutoCADObjects = false;
	helper.IncludeDefaultDisplaySystem = true;
	helper.MergeType = (DictionaryRecordMergeBehavior)1;
	// The class and its IsA flag go to native code with both databases and the id list; the flag
	// comes back as the "IsA" option.
	helper.Clone(source, destination, cloneIds, wallClass, true);
	Console.WriteLine($"18 cloning: ids 101 and 102 cloned, destination holds {Host.IdCount(destination.UnmanagedObject, "Ids")} (101 {Host.HasId(destination.UnmanagedObject, "Ids", 101)}, "
		+ $"102 {Host.HasId(destination.UnmanagedObject, "Ids", 102)}); read transactions {helper.UseTransactions}, overwrite {helper.OverwriteDependentAutoCADObjects}, "
		+ $"display system {helper.IncludeDefaultDisplaySystem}, merge type {(int)helper.MergeType}; passed {Options(helperNative, "IsA")}");
}
Console.WriteLine($"   disposing the owning helper freed {aliveBefore - Host.AliveCount()} native object");

// The drawing-compare properties are static and pass no object, so their success depends only on
// the host reporting an open comparison.
Host.SetCompareOpen(true);
DrawingCompare.IsZoomToEnabled = true;
DrawingCompare.IsComparePaletteVisible = false;
Console.WriteLine($"19 drawing compare: comparison open, read zoom to {DrawingCompare.IsZoomToEnabled}, palette visible {DrawingCompare.IsComparePaletteVisible}");
// With the comparison closed, setting the palette is expected to throw InvalidOperationException,
// and the catch prints its type and message.
Host.SetCompareOpen(false);
try
{
	DrawingCompare.IsComparePaletteVisible = true;
}
catch (InvalidOperationException refused)
{
	Console.WriteLine($"   comparison closed, setting the palette raised {refused.GetType().Name}: {refused.Message}");
}

Database drawing = Host.Wrap<Database>(Host.New(), false);
// Read before any id is added, so it shows the empty case; then id 55 is isolated, and 55 and 56
// are checked for one hit and one miss.
Console.WriteLine($"20 isolated objects: none isolated, read {IsolateObjects.IsIsolatedObjects(drawing)}");
Host.AddId(drawing.UnmanagedObject, "Isolated", 55);
Console.WriteLine($"   host isolated id 55, read {IsolateObjects.IsIsolatedObjects(drawing)}, 55 isolated {IsolateObjects.IsObjectIsolated(drawing, new ObjectId(new IntPtr(55)))}, "
	+ $"56 isolated {IsolateObjects.IsObjectIsolated(drawing, new ObjectId(new IntPtr(56)))}");
