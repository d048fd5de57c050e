// Stand-in for the init classes of the Pascal runtime's units, which InitializeConsole calls
// once before any console output.
using System.Globalization;

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		/// <summary>
		/// Applies the culture that InitializeConsole puts into __CONFIG__ as "full_locale".
		/// </summary>
		public static void __Init__()
		{
			CultureInfo culture = new CultureInfo((string)PABCSystem.PABCSystem.__CONFIG__["full_locale"]);
			CultureInfo.CurrentCulture = culture;
			CultureInfo.CurrentUICulture = culture;
		}
	}
}
namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		/// <summary>
		/// Nothing to set up: the game calls no extension of this unit.
		/// </summary>
		public static void __Init__()
		{
		}
	}
}
namespace CRT_implementation______
{
	public static class CRT_implementation______
	{
		/// <summary>
		/// Nothing to set up: System.Console is ready for use.
		/// </summary>
		public static void __Init__()
		{
		}
	}
}
