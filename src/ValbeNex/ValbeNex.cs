using UnityEngine;

namespace ValbeNex
{
	public class ValbeNex
	{
		/// <summary>
		/// Analytics is off in the editor.
		/// </summary>
		public static bool IsEnabled() {
			return !Application.isEditor;
		}
	}
}
