// Opaque declarations of the native types the wrappers point to; native code owns their layout.
internal struct AecUiPrBase { }
internal struct AecUiPrAngle
{
	/// <summary>Matches the managed AngleType by numeric value.</summary>
	internal enum AngleType { }
}
internal struct AecUiPrAngleDef { }
internal struct AecUiPrCorner { }
internal struct AecUiPrDist
{
	/// <summary>Matches the managed DistanceType by numeric value.</summary>
	internal enum DistType { }
}
internal struct AecUiPrDistDef { }
internal struct AecUiPrDouble
{
	/// <summary>Matches the managed DoubleType by numeric value.</summary>
	internal enum DoubleType { }
}
internal struct AecUiPrDoubleDef { }
internal struct AecUiPrEntity { }
internal struct AecUiPrEntitySet { }
internal struct AecUiPrEntitySetSingle { }
internal struct AecUiPrEntitySetLayerWildcard { }
internal struct AecUiPrEntitySetSingleLayerWildcard { }
internal struct AecUiPrVariableEntitySet { }
internal struct AecUiPrSubentity { }
internal struct AecUiPrNestedEntity { }
internal struct AecUiPrNestedEntitySet { }
internal struct AecUiPrInt { }
internal struct AecUiPrIntDef { }
internal struct AecUiPrKeyWord { }
internal struct AecUiPrKeyWordDef { }
internal struct AecUiPrPoint { }
internal struct AecUiPrString { }
internal struct AecUiPrStringDef { }
internal struct AecCloningHelper { }
internal struct AecKeywordArray { }
internal struct AecKeywordInfo { }
internal struct NativeCharBuffer { }
internal struct AecClassificationArray { }
internal struct AecEntityCollectorFilter { }
internal struct AecIdAndBlockRefPathContainer { }
internal struct AcDbDatabase { }
internal struct AcDbObjectIdCollection { }
internal struct AcRxClass { }

namespace Aec
{
	/// <summary>Matches the managed DictionaryRecordMergeBehavior by numeric value.</summary>
	internal enum DictRecordMergeBehavior { }
}
