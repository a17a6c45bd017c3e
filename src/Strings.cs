using System.Globalization;
using System.Resources;

namespace Welletec.Cloud.Localization
{
	public static class Strings
	{
		public static ResourceManager ResourceManager { get; } = new StringsResourceManager();
	}

	public class StringsResourceManager : ResourceManager
	{
		public StringsResourceManager() : base(typeof(Strings).FullName, typeof(Strings).Assembly)
		{
		}

		// Returns the culture where Strings are translated to it or to its parent language, else null.
		public CultureInfo GetCulture(CultureInfo culture)
		{
			var resources = GetResourceSet(culture, true, false) ?? GetResourceSet(culture.Parent, true, false);
			return resources == null ? null : culture;
		}
	}
}
