// Stand-in for the camera API's event and status codes as the message page names them
// (MelleVan.IDS.uEye.NET.IS; a simulated camera), written from its callers. They are the ids of
// the global class uEye: message 0x500 carries one of IS.EVENT / IS.MESSAGE in wParam.
namespace MelleVan.IDS.uEye.NET
{
	public static class IS
	{
		public const int SUCCESS = global::uEye.IS_SUCCESS;

		/// <summary>Connection state of a camera that is initialised and connected.</summary>
		public const int INIT = 0;

		public enum EVENT
		{
			FRAME = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_FRAME,
			DEVICE_REMOVED = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_REMOVE,
			DEVICE_RECONNECTED = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_DEVICE_RECONNECTED,
			NEW_DEVICE = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_NEW_DEVICE,
			DEVICE_REMOVAL = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_REMOVAL
		}

		public enum MESSAGE
		{
			IS_TRIGGER = (int)global::uEye.IS_SET_EVENT.IS_SET_EVENT_EXTTRIG
		}
	}
}
