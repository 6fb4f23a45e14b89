using CYVIVEX.Interface;

namespace CYVIVEX.CUI.Processors
{
	/// <summary>
	/// Describes one proxy property update, comparing the Comos value with the CYVIVEX value.
	/// </summary>
	public interface IProxyPropertyUpdateInfo
	{
		string NestedName { get; set; }
		string ControlType { get; set; }

		ProxyUpdateModes UpdateMode { get; set; }

		/// <summary>
		/// Referenced type is defined by <see cref="ControlType"/>
		/// </summary>
		MetaProxyProperty MetaProxyProperty { get; set; }

		object CompareValue { get; set; }

		bool Conflict();

		bool ValueChanged();

		/// <summary>
		/// Compares the current value against the given one to detect an update.
		/// </summary>
		bool ValueUpdated(object compare);

		void ResolveConflict();

		/// <summary>
		/// COMOS's value is taken: the export side gets the import value.
		/// </summary>
		void TakeComosValue();

		string ComosValue { get; }
		string CYVIVEXValue { get; }

		/// <summary>
		/// Reloads the Comos and CYVIVEX values.
		/// </summary>
		void Refresh();
	}
}
