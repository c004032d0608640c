using System.Collections.Generic;

namespace Locals
{
	/// <summary>
	/// Base for every language table. LocalizationCore indexes one instance per language, and
	/// GCore_Localization rewrites this file each time it generates the tables.
	/// </summary>
	public abstract class Localization_Main
	{

		// Main dictionary, contaugh key (string), and translation (value)
		public abstract Dictionary<string,string> D {get;}
	}
}
