/*
 * Kinds of change a notification reports; Deleted is numbered 7.
 */
namespace CYVIVEX.CUI.EventNotification
{
	public enum NotificationEventType
	{
		NewInstance = 0,
		NameChanged = 1,
		LabelChanged = 2,
		DescriptionChanged = 3,
		SpecChanged = 4,
		Other = 5,
		Deleted = 7
	}
}
