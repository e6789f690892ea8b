// Stand-in for the host CAD program's native library: every native object is a plain record.
// A setter stores its arguments under the option's name and a getter returns what is stored,
// zero or empty when nothing was; the Host* calls do the host's part (the user's answers).
#include <cstdint>
#include <map>
#include <set>
#include <string>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

struct Obj
{
    std::map<std::string, std::vector<double>> values;
    std::map<std::string, std::u16string> texts;
    std::map<std::string, std::vector<int64_t>> ids;
    std::vector<Obj*> entries;
};

static std::set<Obj*> g_alive;
static bool g_compareOpen, g_zoomTo, g_paletteVisible;

static void put(Obj* o, const char* key, std::vector<double> v) { o->values[key] = v; }

static double get(Obj* o, const char* key, int i = 0)
{
    auto found = o->values.find(key);
    return found != o->values.end() && i >= 0 && i < (int)found->second.size() ? found->second[i] : 0;
}

static int64_t idAt(Obj* o, const char* key, int i)
{
    const std::vector<int64_t>& list = o->ids[key];
    return i >= 0 && i < (int)list.size() ? list[i] : 0;
}

// Adds a pointer to a list; a null one is refused with a non-zero status.
static int add(Obj* o, const char* key, Obj* p)
{
    if (!p)
        return 1;
    o->ids[key].push_back((int64_t)p);
    return 0;
}

static void setRange(Obj* o, const char* key, int flag, int start, int end)
{
    for (int i = start; i <= end && i < (int)o->entries.size(); i++)
        if (i >= 0)
            put(o->entries[i], key, {double(flag)});
}

static void deleteEntries(Obj* o)
{
    for (Obj* entry : o->entries)
    {
        g_alive.erase(entry);
        delete entry;
    }
    o->entries.clear();
}

// A setter that stores its one argument; R is its result: void, or a status of 0.
#define SETTER(R, fn, key, T) EXPORT R fn(Obj* o, T v) { put(o, key, {double(v)}); return R(); }
#define RANGE(fn, key) EXPORT void fn(Obj* o, double a, double b) { put(o, key, {a, b}); }
#define GETTER(R, fn, key) EXPORT R fn(Obj* o) { return R(get(o, key)); }
#define GETTER_AT(R, fn, key) EXPORT R fn(Obj* o, int i) { return R(get(o, key, i)); }
#define TEXT(fn, key) EXPORT const char16_t* fn(Obj* o) { return o->texts[key].c_str(); }
#define ADD_CLASS(fn, T) EXPORT int fn(Obj* o, Obj* c, T isA) \
    { put(o, "AllowedClassIsA", {double(isA)}); return add(o, "AllowedClasses", c); }

// Prompts
EXPORT void aecUiPrBaseAppendTrailngSpace(Obj* o) { put(o, "AppendTrailingSpace", {1}); }
SETTER(void, aecUiPrCornerSetUseDashedLine, "UseDashedLine", int)
SETTER(void, aecUiPrCornerSetNoLimitsCheck, "NoLimitsCheck", int)

SETTER(void, AecUiPrAngle_SetAngleType, "AngleType", int)
RANGE(AecUiPrAngle_SetRange, "Range")
SETTER(void, AecUiPrAngle_SetUseBasePoint, "UseBasePoint", int)
SETTER(void, AecUiPrAngle_SetUseDashedLine, "UseDashedLine", int)
SETTER(void, AecUiPrAngle_SetUnit, "Unit", int)
SETTER(void, AecUiPrAngle_SetPrecision, "Precision", int)
SETTER(void, AecUiPrAngle_SetAllowNone, "AllowNone", int)
GETTER(double, AecUiPrAngle_Value_get, "Value")

SETTER(void, AecUiPrDist_SetDistanceType, "DistanceType", int)
RANGE(AecUiPrDist_SetRange, "Range")
SETTER(void, AecUiPrDist_SetLimit, "Limit", double)
SETTER(void, AecUiPrDist_SetUseBasePoint, "UseBasePoint", int)
SETTER(void, AecUiPrDist_SetUseDashedLine, "UseDashedLine", int)
SETTER(void, AecUiPrDist_Set2dOnly, "2dOnly", int)
SETTER(void, AecUiPrDist_SetUnit, "Unit", int)
SETTER(void, AecUiPrDist_SetPrecision, "Precision", int)
SETTER(void, AecUiPrDist_SetAllowNone, "AllowNone", int)
RANGE(AecUiPrDist_SetSafeGuardRange, "SafeGuardRange")
SETTER(void, AecUiPrDist_SetUseSafeGuard, "UseSafeGuard", int)
GETTER(double, AecUiPrDist_Value_get, "Value")

SETTER(void, AecUiPrDouble_SetDoubleType, "DoubleType", int)
RANGE(AecUiPrDouble_SetRange, "Range")
SETTER(void, AecUiPrDouble_SetUnit, "Unit", int)
SETTER(void, AecUiPrDouble_SetPrecision, "Precision", int)
RANGE(AecUiPrDouble_SetSafeGuardRange, "SafeGuardRange")
SETTER(void, AecUiPrDouble_SetUseSafeGuard, "UseSafeGuard", int)
GETTER(double, AecUiPrDouble_Value_get, "Value")

GETTER(int, AecUiPrInt_getValue, "Value")
TEXT(AecUiPrString_getValue, "Value")
TEXT(AecUiPrKeyWord_getValue, "Value")
SETTER(int, AecUiPrKeyWord_SetAllowNone, "AllowNone", uint8_t)

SETTER(int, AecUiPrPoint_SetUseBasePoint, "UseBasePoint", uint8_t)
SETTER(int, AecUiPrPoint_SetUseDashedLine, "UseDashedLine", uint8_t)
SETTER(int, AecUiPrPoint_SetNoLimitsCheck, "NoLimitsCheck", uint8_t)
SETTER(int, AecUiPrPoint_SetAllowNone, "AllowNone", uint8_t)

ADD_CLASS(AecUiPrEntity_AddAllowedClass, int)
SETTER(int, AecUiPrEntity_FilterLockedLayers_set, "FilterLockedLayers", int)
GETTER(int, AecUiPrEntity_FilterLockedLayers_get, "FilterLockedLayers")
SETTER(int, AecUiPrEntity_SetAllowNone, "AllowNone", int)
SETTER(void, AecUiPrEntity_SetUseShortErrorMessage, "UseShortErrorMessage", int)

ADD_CLASS(AecUiPrEntitySet_AddAllowedClass_AcRxClass_bool, uint8_t)
EXPORT int AecUiPrEntitySet_AddAllowedClassifications_AecClassificationArray(Obj* o, Obj* classifications)
{
    return add(o, "AllowedClassifications", classifications);
}
GETTER(int, AecUiPrEntitySet_GetFilterLockedLayers, "FilterLockedLayers")
SETTER(int, AecUiPrEntitySet_SetFilterLockedLayers, "FilterLockedLayers", uint8_t)
GETTER(int, AecUiPrEntitySet_IsDisAllowPickfirstSet, "DisallowPickfirstSet")
SETTER(int, AecUiPrEntitySet_SetDisAllowPickfirstSet, "DisallowPickfirstSet", uint8_t)
GETTER(int, AecUiPrEntitySet_getRejectNonCurrentSpace, "RejectNonCurrentSpace")
SETTER(int, AecUiPrEntitySet_setRejectNonCurrentSpace, "RejectNonCurrentSpace", bool)
GETTER(int, AecUiPrEntitySet_getRejectPaperSpaceViewport, "RejectPaperSpaceViewport")
SETTER(int, AecUiPrEntitySet_setRejectPaperSpaceViewport, "RejectPaperSpaceViewport", bool)
GETTER(int, AecUiPrEntitySet_getFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet")
SETTER(int, AecUiPrEntitySet_setFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet", bool)
SETTER(int, AecUiPrEntitySet_SetSkipFullReset, "SkipFullReset", uint8_t)
SETTER(int, AecUiPrEntitySetSingle_SetAllowNone, "AllowNone", uint8_t)

SETTER(int, AecUiPrSubentity_SetAllowNone, "AllowNone", uint8_t)
SETTER(int, AecUiPrSubentity_SetAllowMultipleSelect, "AllowMultipleSelect", uint8_t)
SETTER(int, AecUiPrSubentity_SetFilterType, "FilterType", int)
GETTER(int, AecUiPrSubentity_GetValidSubEntityData, "ValidSubEntityData")
EXPORT int AecUiPrSubentity_GetPickCount(Obj* o) { return (int)o->ids["GsMarkers"].size(); }
EXPORT int64_t AecUiPrSubentity_GetGsMarkerAt(Obj* o, int i) { return idAt(o, "GsMarkers", i); }

SETTER(int, AecUiPrNestedEntity_SetAllowTransspatial, "AllowTransspatial", bool)
GETTER(bool, AecUiPrNestedEntity_GetWasTransspatiallySelected, "WasTransspatiallySelected")
GETTER(bool, AecUiPrNestedEntity_GetFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet")
SETTER(int, AecUiPrNestedEntity_SetFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet", bool)
GETTER(int, AecUiPrNestedEntity_GetEntityLocation, "EntityLocation")
EXPORT int64_t AecUiPrNestedEntity_GetGsMarker(Obj* o) { return idAt(o, "GsMarkers", 0); }
SETTER(void, AecUiPrNestedEntity_SetPromptForSpecificWhenNested, "PromptForSpecificWhenNested", bool)

SETTER(void, AecUiPrNestedEntitySet_SetAllowTransspatial, "AllowTransspatial", uint8_t)
GETTER_AT(bool, AecUiPrNestedEntitySet_WasTransspatiallySelected, "WasTransspatiallySelected")
EXPORT Obj* AecUiPrNestedEntitySet_IdAndBlockRefPathContainer(Obj* o)
{
    return (Obj*)idAt(o, "IdAndBlockRefPathContainer", 0);
}
GETTER(int, AecUiPrNestedEntitySet_LastSelectionSetStatus, "LastSelectionSetStatus")
GETTER_AT(int, AecUiPrNestedEntitySet_GetEntityLocation, "EntityLocation")
ADD_CLASS(AecUiPrNestedEntitySet_AddAllowedClass, uint8_t)
GETTER(int, AecUiPrNestedEntitySet_GetFilterLockedLayers, "FilterLockedLayers")
SETTER(int, AecUiPrNestedEntitySet_SetFilterLockedLayers, "FilterLockedLayers", uint8_t)
GETTER(int, AecUiPrNestedEntitySet_IsDisAllowPickfirstSet, "DisallowPickfirstSet")
SETTER(int, AecUiPrNestedEntitySet_SetDisAllowPickfirstSet, "DisallowPickfirstSet", uint8_t)
GETTER(int, AecUiPrNestedEntitySet_getFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet")
SETTER(int, AecUiPrNestedEntitySet_setFilterEntitiesNotInWorkSet, "FilterEntitiesNotInWorkSet", uint8_t)
EXPORT int AecUiPrNestedEntitySet_AppendFilter(Obj* o, Obj* filter) { return add(o, "Filters", filter); }
GETTER(int, AecUiPrNestedEntitySet_GetAutoSelectTopMostBlock, "AutoSelectTopMostBlock")
SETTER(int, AecUiPrNestedEntitySet_SetAutoSelectTopMostBlock, "AutoSelectTopMostBlock", uint8_t)
GETTER(int, AecUiPrNestedEntitySet_GetUseCrossingWindow, "UseCrossingWindow")
SETTER(int, AecUiPrNestedEntitySet_SetUseCurrentViewport, "UseCurrentViewport", uint8_t)
SETTER(int, AecUiPrNestedEntitySet_SetSkipFullReset, "SkipFullReset", uint8_t)
GETTER(int, AecUiPrNestedEntitySet_getRejectNoneCurrentSpace, "RejectNoneCurrentSpace")
SETTER(int, AecUiPrNestedEntitySet_setRejectNoneCurrentSpace, "RejectNoneCurrentSpace", bool)
GETTER(int, AecUiPrNestedEntitySet_getRejectPaperSpaceViewport, "RejectPaperSpaceViewport")
SETTER(int, AecUiPrNestedEntitySet_setRejectPaperSpaceViewport, "RejectPaperSpaceViewport", bool)
SETTER(void, AecUiPrNestedEntitySet_SetUserHighLightFlag, "UserHighLightFlag", bool)

// Keyword list and keyword entries
EXPORT int AecKeywordArray_Count_get(Obj* o) { return (int)o->entries.size(); }
EXPORT void AecKeywordArray_DeleteAll(Obj* o) { deleteEntries(o); }
EXPORT void aecKeywordArrayDelete(Obj* o) { deleteEntries(o); }
EXPORT Obj* AecKeywordArray_GetAt(Obj* o, int i)
{
    return i >= 0 && i < (int)o->entries.size() ? o->entries[i] : nullptr;
}
EXPORT void AecKeywordArray_SetVisible(Obj* o, int flag, int start, int end) { setRange(o, "IsVisible", flag, start, end); }
EXPORT void AecKeywordArray_SetEnabled(Obj* o, int flag, int start, int end) { setRange(o, "IsEnabled", flag, start, end); }
EXPORT void AecKeywordArray_SetAsDefault(Obj* o, int index)
{
    for (size_t i = 0; i < o->entries.size(); i++)
        put(o->entries[i], "IsDefault", {double((int)i == index)});
}
TEXT(AecKeywordInfo_LocalKeyword_get, "LocalKeyword")
TEXT(AecKeywordInfo_GlobalKeyword_get, "GlobalKeyword")
TEXT(AecKeywordInfo_OptionString_get, "OptionString")
SETTER(void, AecKeywordInfo_IsVisible_set, "IsVisible", int)
GETTER(int, AecKeywordInfo_IsVisible_get, "IsVisible")
SETTER(void, AecKeywordInfo_IsEnabled_set, "IsEnabled", int)
GETTER(int, AecKeywordInfo_IsEnabled_get, "IsEnabled")
SETTER(void, AecKeywordInfo_IsDefault_set, "IsDefault", int)
GETTER(int, AecKeywordInfo_IsDefault_get, "IsDefault")

// Cloning helper: Clone copies the ids of the id set into the destination drawing.
EXPORT int AecCloningHelper_Clone(Obj* o, Obj* source, Obj* destination, Obj* idSet, Obj* rxClass, bool doIsATest)
{
    if (!source || !destination || !idSet)
        return 1;
    for (int64_t id : idSet->ids["Ids"])
        destination->ids["Ids"].push_back(id);
    o->ids["Class"] = {(int64_t)rxClass};
    put(o, "IsA", {double(doIsATest)});
    return 0;
}
SETTER(void, AecCloningHelper_UseTransactions_set, "UseTransactions", bool)
GETTER(bool, AecCloningHelper_UseTransactions_get, "UseTransactions")
SETTER(void, AecCloningHelper_OverwriteDependentAutoCADObjects_set, "OverwriteDependentObjects", bool)
GETTER(bool, AecCloningHelper_OverwriteDependentAutoCADObjects_get, "OverwriteDependentObjects")
SETTER(void, AecCloningHelper_IncludeDefaultDisplaySystem_set, "IncludeDefaultDisplaySystem", bool)
GETTER(bool, AecCloningHelper_IncludeDefaultDisplaySystem_get, "IncludeDefaultDisplaySystem")
SETTER(void, AecCloningHelper_MergeType_set, "MergeType", int)
GETTER(int, AecCloningHelper_MergeType_get, "MergeType")
EXPORT void AecCloningHelper_Destroy(Obj* o) { *o = Obj(); }

// Drawing compare: process-wide options, refused while no comparison is open.
EXPORT bool aecDrawingCompareGetZoomToOption() { return g_zoomTo; }
EXPORT bool aecDrawingCompareSetZoomToOption(bool v) { return g_compareOpen && (g_zoomTo = v, true); }
EXPORT bool aecDrawingCompareGetPaletteVisibility() { return g_paletteVisible; }
EXPORT bool aecDrawingCompareSetPaletteVisibility(bool v) { return g_compareOpen && (g_paletteVisible = v, true); }

// Isolated objects: a drawing keeps its isolated ids.
EXPORT int AecIsolateObjectsUtils_GetIsolatedObjects(Obj* db, Obj* idSet)
{
    if (!db || !idSet)
        return 1;
    idSet->ids["Ids"] = db->ids["Isolated"];
    return 0;
}

EXPORT void Delete(Obj* o)
{
    g_alive.erase(o);
    delete o;
}

// The host's part
EXPORT Obj* HostNew()
{
    Obj* o = new Obj();
    g_alive.insert(o);
    return o;
}
EXPORT void HostFree(Obj* o) { Delete(o); }
EXPORT int HostAliveCount() { return (int)g_alive.size(); }
EXPORT void HostPut(Obj* o, const char* key, const double* v, int count) { put(o, key, std::vector<double>(v, v + count)); }
EXPORT int HostGet(Obj* o, const char* key, double* out, int max)
{
    const std::vector<double>& v = o->values[key];
    for (int i = 0; i < max && i < (int)v.size(); i++)
        out[i] = v[i];
    return (int)v.size();
}
EXPORT void HostPutText(Obj* o, const char* key, const char16_t* text) { o->texts[key] = text; }
EXPORT Obj* HostAddKeyword(Obj* o, const char16_t* local, const char16_t* global, const char16_t* option)
{
    Obj* entry = HostNew();
    HostPutText(entry, "LocalKeyword", local);
    HostPutText(entry, "GlobalKeyword", global);
    HostPutText(entry, "OptionString", option);
    o->entries.push_back(entry);
    return entry;
}
EXPORT void HostAddId(Obj* o, const char* key, int64_t id) { o->ids[key].push_back(id); }
EXPORT int HostIdCount(Obj* o, const char* key) { return (int)o->ids[key].size(); }
EXPORT bool HostHasId(Obj* o, const char* key, int64_t id)
{
    for (int64_t held : o->ids[key])
        if (held == id)
            return true;
    return false;
}
EXPORT void HostSetCompareOpen(bool open) { g_compareOpen = open; }
