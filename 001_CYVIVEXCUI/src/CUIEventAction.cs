namespace CYVIVEX.CUI
{
	/// <summary>
	/// Do not rely on the order of the enums and values as this might be subject to change and major identification errors might occur.
	/// To be able to maintain the new order mechanism in the future.
	///
	/// Events can execute three ways:
	/// - initiated by the database itself; the event stored in the log database is executed as planned.
	/// - initiated by the user via menu; the settings for scanning sampling is completely ignored due to explicit requirement of user interaction.
	/// - initiated by a periodic timer; uses events from sampling in the past (spanning from a predefined date)
	/// </summary>
	public enum CUIEventAction
	{
		/// <summary>
		/// Values are spaced by ten; persisted values must not be renumbered.
		/// </summary>
		Undefined = 0,
		ExportToComos = 10,
		ExportToComosBlocked = 20,
		ImportToCYVIVEX = 30,
		ImportToCYVIVEXBlocked = 40,
	}
}
