/*
 * Static client description: a single desktop-UI feature and a fixed product identifier.
 */
namespace Welletec.Cloud.Net
{
	public enum ClientFeatures
	{
		DesktopUi,
	}

	public static class ClientInfo
	{
		public static ClientFeatures[] Features { get; } = { ClientFeatures.DesktopUi };
		public static string ProductIdentifier => "com.welletec.cloud";
	}
}
