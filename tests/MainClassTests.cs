/*
 * Exercises the Mac entry point's private static methods by reflection, each in a fresh temporary
 * home set through process-wide environment variables and working directory. Launch reports how
 * many product folders survive, so a reset shows as a lower count.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Avalonia;
using Welletec.Cloud.Net;
using Welletec.Cloud.UI.Shared;
using Xunit;

namespace Welletec.Cloud.UI.Mac.Tests
{
	public class MainClassTests
	{
		/// <summary>
		/// Four product-folder locations, one nested under Caches, so a full launch starts with
		/// four.
		/// </summary>
		private static readonly string[] LibraryFolders = { "Library/Application Support", "Library/Caches", "Library/WebKit", "Library/Caches/Sibling" };

		private static void Run(string name)
		{
			// Main receives an empty argument array; other methods take none.
			typeof(MainClass).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, name == "Main" ? new object[] { new string[0] } : null);
		}

		// The home is the working directory too, where a relative WebKit path would land.
		private static int Launch(string name, string modifierFlags, params string[] folders)
		{
			var home = Directory.CreateTempSubdirectory().FullName;
			foreach (var folder in folders)
			{
				Directory.CreateDirectory(Path.Combine(home, folder, ClientInfo.ProductIdentifier));
			}
			Environment.SetEnvironmentVariable("HOME", home);
			Environment.SetEnvironmentVariable("MODIFIER_FLAGS", modifierFlags);
			Directory.SetCurrentDirectory(home);
			Run(name);
			return Directory.GetDirectories(home, ClientInfo.ProductIdentifier, SearchOption.AllDirectories).Length;
		}

		[Fact]
		public void LaunchSetsUpAppResetsAndTakesLanguage()
		{
			Environment.SetEnvironmentVariable("LANGUAGE", "da:en");

			Assert.Equal(1, Launch("Main", "CommandKeyMask", LibraryFolders));
			Assert.IsType<App>(Application.Current);
			Assert.Equal("da-DK", CultureInfo.CurrentCulture.Name);
			Assert.Equal("da-DK", CultureInfo.CurrentUICulture.Name);
		}

		[Fact]
		public void ResetNeedsCommandAndLibrary()
		{
			// Without modifier flags nothing is reset and all four folders remain.
			Assert.Equal(4, Launch("CheckAppResetRequest", null, LibraryFolders));
			// Command held but no Library folders: the lone WebKit folder survives.
			Assert.Equal(1, Launch("CheckAppResetRequest", "CommandKeyMask", "WebKit"));
		}

		[Fact]
		public void LanguageWithoutTranslationKeepsCulture()
		{
			var culture = CultureInfo.CurrentCulture;
			// Null unsets LANGUAGE; it and untranslated French must keep the very same culture
			// object.
			foreach (var language in new[] { "fr", null })
			{
				Environment.SetEnvironmentVariable("LANGUAGE", language);
				Run("InitializeCurrentCulture");
				Assert.Same(culture, CultureInfo.CurrentCulture);
			}
		}
	}
}
