/*
 * Holds two string constants, EventMsgRu and EventMsgEn, each equal to its own name.
 */
namespace VALMELIX.Helpers
{
	public static class RowTitle
	{
		public const string EventMsgRu = "EventMsgRu";
		public const string EventMsgEn = "EventMsgEn";
	}
}
