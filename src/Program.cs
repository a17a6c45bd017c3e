/*
 * Starts the macOS app. It initializes Cocoa, wipes this product's per-user data if Command is
 * held at launch, and picks a UI culture from the system's preferred language. It sets up Avalonia
 * only when the desktop UI feature is enabled, then hands control to the Cocoa run loop, which
 * blocks until the app quits.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using AppKit;
using Avalonia;
using Avalonia.ReactiveUI;
using Foundation;
using Welletec.Cloud.Localization;
using Welletec.Cloud.Net;
using Welletec.Cloud.UI.Shared;
using Welletec.CrossCutting;
using Serilog;

namespace Welletec.Cloud.UI.Mac
{
	public static class MainClass
	{
		static void Main(string[] args)
		{
			// AppKit must be initialized before the modifier-flag and locale queries below.
			NSApplication.Init();
			CheckAppResetRequest();
			InitializeCurrentCulture();

			if (ClientInfo.Features.Contains(ClientFeatures.DesktopUi))
			{
				// Avalonia is configured without starting its own loop, because NSApplication.Main
				// runs the event loop.
				AppBuilder.Configure<App>()
				          .UsePlatformDetect()
				          .LogToTrace()
				          .UseReactiveUI()
				          .SetupWithoutStarting();
			}

			NSApplication.Main(args);
		}

		private static void InitializeCurrentCulture()
		{
			try
			{
				var preferredNsLanguage = NSLocale.PreferredLanguages.FirstOrDefault();
				// With no preferred language, the null tag makes CreateSpecificCulture throw,
				// which is caught below.
				var supportedCulture = ((StringsResourceManager)Strings.ResourceManager).GetCulture(CultureInfo.CreateSpecificCulture(preferredNsLanguage));
				if (supportedCulture == null)
				{
					return;
				}

				// Sets both the current thread's cultures and the defaults for threads created
				// later.
				CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.CurrentCulture = supportedCulture;
			}
			catch (System.Exception ex)
			{
				Log.Logger.Warning(ex, "Unable to set language.");
			}
		}

		private static void CheckAppResetRequest()
		{
			// Requires Command to be among the held modifier keys, so other modifiers held along
			// with it still trigger the reset.
			if ((NSEvent.CurrentModifierFlags & NSEventModifierMask.CommandKeyMask) != NSEventModifierMask.CommandKeyMask)
			{
				return;
			}

			var applicationSupportPath = NSSearchPath.GetDirectories(NSSearchPathDirectory.ApplicationSupportDirectory, NSSearchPathDomain.User, true).FirstOrDefault();
			var cachesPath = NSSearchPath.GetDirectories(NSSearchPathDirectory.CachesDirectory, NSSearchPathDomain.User, true).FirstOrDefault();
			// WebKit data lives under Library/WebKit rather than in Caches.
			var webKitCachesPath = NSSearchPath.GetDirectories(NSSearchPathDirectory.LibraryDirectory, NSSearchPathDomain.User, true).Select(library => Path.Combine(library, "WebKit")).FirstOrDefault();

			var product = ClientInfo.ProductIdentifier;

			DeletePackageIdFromPath(product, applicationSupportPath);
			DeletePackageIdFromPath(product, cachesPath);
			DeletePackageIdFromPath(product, webKitCachesPath);
		}

		private static void DeletePackageIdFromPath(string packageId, string root)
		{
			// A missing search-path result skips that folder rather than deleting relative to the
			// working directory.
			if (string.IsNullOrEmpty(root))
			{
				return;
			}
			FolderHelpers.TryDeleteRecursively(new DirectoryInfo(Path.Combine(root, packageId)));
		}
	}
}
