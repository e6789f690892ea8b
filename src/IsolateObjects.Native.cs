using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	public partial class IsolateObjects
	{
		/// <summary>
		/// Asks native code for the ids isolated in db; a failing status is raised.
		/// </summary>
		private static unsafe ObjectIdCollection GetIsolatedObjects(Database db)
		{
			ObjectIdCollection isolatedIds = new ObjectIdCollection();
			Interop.Check(NativeMethods.AecIsolateObjectsUtils_GetIsolatedObjects(
				(AcDbDatabase*)db.UnmanagedObject.ToPointer(), (AcDbObjectIdCollection*)isolatedIds.UnmanagedObject.ToPointer()));
			return isolatedIds;
		}
	}
}
