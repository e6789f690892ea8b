namespace Autodesk.Aec.ApplicationServices.Utility
{
	// Each enum crosses to and from native code by number; its values are the native ones.
	public enum AngleType { }

	public enum DistanceType { }

	public enum DoubleType { }

	public enum DictionaryRecordMergeBehavior { }

	public enum EntityLocation { }
}

namespace Autodesk.Aec.DatabaseServices
{
	public enum SelectionSetStatus { }
}
