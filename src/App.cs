/*
 * An Avalonia Application subclass that adds nothing to the base behavior.
 */
using Avalonia;

namespace Welletec.Cloud.UI.Shared
{
	public class App : Application
	{
	}
}
