using Infragistics.Win.UltraWinEditors;

namespace LHHComLib
{
	/// <summary>
	/// 日期编辑框，可为空。
	/// </summary>
	public class DateTimeEditor : UltraDateTimeEditor
	{
	}
}
