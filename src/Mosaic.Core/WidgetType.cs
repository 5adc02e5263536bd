/*
 * Declares an enum with three values for classifying widgets.
 */
namespace Mosaic.Core
{
	public enum WidgetType
	{
		Native,
		Html,
		Generated
	}
}
