/*
 * Declares a sealed class whose only member is an empty public constructor.
 */
namespace Autodesk.Aec.ApplicationServices.Utility
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AecLayerFilterUtils")]
	public sealed class LayerFilterUtilities
	{
		public LayerFilterUtilities()
		{
		}
	}
}
