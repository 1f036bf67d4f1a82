/*
 * Each member's value is the Win32 message number itself, so a received message code matches its
 * member directly.
 */
namespace I4Edit
{
	/// <summary>
	/// メインフォームの WndProc が扱うウィンドウメッセージ
	/// </summary>
	public enum WinMessageStruct
	{
		WM_DESTROY = 0x0002,
		WM_QUERYENDSESSION = 0x0011,
		WM_ENDSESSION = 0x0016,
		COPYDATA = 0x004A,
		WM_DRAWCLIPBOARD = 0x0308,
		WM_CHANGECBCHAIN = 0x030D
	}
}
