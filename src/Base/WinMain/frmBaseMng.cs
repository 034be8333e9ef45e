/*
 * Base for maintenance forms. It adds Save and Close buttons at the top right and a DataChanged
 * event. Subclasses set mode and id, wire the buttons to their handlers, and call RaiseDataChanged
 * after a save so that subscribed forms receive the saved record's ID.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 维护窗体的基类：模式（N 新增、M 修改）、记录号、保存与关闭按钮（默认在右上角，子类可移动并挂上处理），
	/// 保存后通知打开它的窗体。
	/// </summary>
	public class frmBaseMng : frmBase
	{
		public delegate void DataChangedEventHandler(string id);

		/// <summary>保存后发出，参数为所存记录的号。</summary>
		public event DataChangedEventHandler DataChanged;

		/// <summary>N 新增，M 修改。</summary>
		public string mode = "N";
		/// <summary>记录号。</summary>
		public string id;

		protected UltraButton UBSave;
		protected UltraButton UBClose;

		public frmBaseMng()
		{
			this.UBSave = new UltraButton();
			this.UBClose = new UltraButton();
			// Layout is suspended while both buttons are set up; ResumeLayout(false) resumes
			// without forcing an immediate layout pass.
			this.SuspendLayout();
			this.UBSave.Name = "UBSave";
			this.UBSave.Text = "保存";
			this.UBSave.Size = new System.Drawing.Size(70, 26);
			// Positions come from the ClientSize at construction. Save spans width-152 to width-82
			// and Close spans width-76 to width-6, leaving 6-pixel gaps. The right anchor keeps
			// these gaps when the form is resized.
			this.UBSave.Location = new System.Drawing.Point(this.ClientSize.Width - 152, 8);
			this.UBSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Tab indexes 100 and 101 put the buttons after fields with lower indexes in tab
			// order.
			this.UBSave.TabIndex = 100;
			this.UBClose.Name = "UBClose";
			this.UBClose.Text = "关闭";
			this.UBClose.Size = new System.Drawing.Size(70, 26);
			this.UBClose.Location = new System.Drawing.Point(this.ClientSize.Width - 76, 8);
			this.UBClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.UBClose.TabIndex = 101;
			this.Controls.Add(this.UBSave);
			this.Controls.Add(this.UBClose);
			this.ResumeLayout(false);
		}

		protected void RaiseDataChanged(string id)
		{
			// With no subscriber, nothing is raised.
			if (DataChanged != null)
				DataChanged(id);
		}
	}
}
