/*
 * Registers an NSWindow subclass with Objective-C, built from a native handle.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Welletec.Cloud.UI.Mac
{
	[Register("AboutView")]
	public class AboutView : NSWindow
	{
		public AboutView(NativeHandle handle) : base(handle)
		{
		}
	}
}
