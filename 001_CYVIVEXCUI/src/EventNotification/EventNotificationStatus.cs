/*
 * Outcome states of processing a notification; Unknwon is -99, outside 0–4.
 */
namespace CYVIVEX.CUI.EventNotification
{
	public enum EventNotificationStatus
	{
		NotProcessed = 0,
		SuccessfullyProcessed = 1,
		PartlyProcessed = 2,
		ProcessedWithError = 3,
		NoProcessorFound = 4,
		Unknwon = -99
	}
}
