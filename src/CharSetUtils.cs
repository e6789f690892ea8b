namespace Autodesk.Aec.ApplicationServices.Utility
{
	internal static class CharSetUtils
	{
		/// <summary>
		/// Native text is UTF-16 and null-terminated, so the buffer is read as it is.
		/// </summary>
		internal static unsafe char* UnmanagedToCharArray(NativeCharBuffer* buffer)
		{
			return (char*)buffer;
		}
	}
}
