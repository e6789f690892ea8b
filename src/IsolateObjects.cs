/*
 * Answers two isolation questions for a database through the set returned by GetIsolatedObjects,
 * which is fetched again on each call.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.ApplicationServices.Utility
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AecIsolateObjectsUtils")]
	public partial class IsolateObjects
	{
		public IsolateObjects()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsIsolatedObjects(Database db)
		{
			return GetIsolatedObjects(db).Count > 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsObjectIsolated(Database db, ObjectId id)
		{
			return GetIsolatedObjects(db).Contains(id);
		}
	}
}
