// Stand-in for macOS's AppKit, Foundation and ObjCRuntime, which run only on a Mac. The environment gives what
// the Mac would (MODIFIER_FLAGS, LANGUAGE, HOME), and the run loop returns at once, as when the user quits.
using System;
using System.IO;
using ObjCRuntime;

namespace ObjCRuntime
{
	public struct NativeHandle
	{
	}
}

namespace Foundation
{
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
		}
	}

	public enum NSSearchPathDirectory
	{
		ApplicationSupportDirectory,
		CachesDirectory,
		LibraryDirectory,
	}

	public enum NSSearchPathDomain
	{
		User,
	}

	public static class NSSearchPath
	{
		public static string[] GetDirectories(NSSearchPathDirectory directory, NSSearchPathDomain domain, bool expandTilde)
		{
			var path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Library", directory switch
			{
				NSSearchPathDirectory.ApplicationSupportDirectory => "Application Support",
				NSSearchPathDirectory.CachesDirectory => "Caches",
				_ => string.Empty,
			});
			return Directory.Exists(path) ? [path] : [];
		}
	}

	public static class NSLocale
	{
		public static string[] PreferredLanguages => Environment.GetEnvironmentVariable("LANGUAGE")?.Split(':') ?? [];
	}
}

namespace AppKit
{
	[Flags]
	public enum NSEventModifierMask
	{
		CommandKeyMask = 1 << 20,
	}

	public static class NSEvent
	{
		public static NSEventModifierMask CurrentModifierFlags
		{
			get
			{
				var names = Environment.GetEnvironmentVariable("MODIFIER_FLAGS");
				return string.IsNullOrEmpty(names) ? 0 : Enum.Parse<NSEventModifierMask>(names);
			}
		}
	}

	public static class NSApplication
	{
		public static void Init()
		{
		}

		public static void Main(string[] args)
		{
		}
	}

	public class NSWindow
	{
		public NSWindow(NativeHandle handle)
		{
		}
	}
}
