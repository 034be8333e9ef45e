using System;
using System.Windows.Forms;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 所有窗体的基类。
	/// </summary>
	public class frmBase : Form
	{
		/// <summary>窗体加载（绑定控件、设默认值）期间为 true，事件处理据此区分加载与用户编辑。</summary>
		protected bool isLoading = false;
	}
}
