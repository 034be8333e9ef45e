/*
 * Print button. A click calls Print, which raises ButtonClickEvent, then BuildFileDataEvent, then
 * fetches the template data and passes dsFile and that data to RPTPrinTool. Both events run
 * synchronously and in this fixed order before the query, so the host form can save its record and
 * fill dsFile before any data is read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RENRILIA.Base.ComLib.ToolKits;
using RENRILIA.Base.WinMain;

namespace RENRILIA.Base.ComLib.UserControls
{
	/// <summary>
	/// 打印按钮：点击时先发 ButtonClickEvent（窗体先保存），再发 BuildFileDataEvent（窗体填 dsFile 表头），
	/// 然后按 SPWhereString 取模板 TemplateType 的数据（过程 RENRILIACargo.rpt + 模板类型），交给 RPTPrinTool 打印。
	/// </summary>
	public class ucUDDBPrint : UserControl
	{
		public delegate void ButtonClickEventHandler();
		public delegate void BuildFileDateEventHandler();

		public event ButtonClickEventHandler ButtonClickEvent;
		public event BuildFileDateEventHandler BuildFileDataEvent;

		private readonly Button button;

		/// <summary>模板类型，如 CslU。</summary>
		public string TemplateType { get; set; }
		/// <summary>取模板数据的条件串。</summary>
		public string SPWhereString { get; set; }
		/// <summary>表头数据，由 BuildFileDataEvent 的处理者填入。</summary>
		public DataSet dsFile;

		public ucUDDBPrint()
		{
			button = new Button();
			button.Dock = DockStyle.Fill;
			// The path returned by Print is discarded here; callers that need it call Print
			// directly.
			button.Click += delegate { Print(); };
			Controls.Add(button);
		}

		public override string Text
		{
			// The field button is still null until the constructor body assigns it, so any earlier
			// use of Text falls back to base.Text.
			get { return button == null ? base.Text : button.Text; }
			set { base.Text = value; if (button != null) button.Text = value; }
		}

		/// <summary>打印一次，返回输出文件的路径。</summary>
		public string Print()
		{
			// Each event is optional. If nobody handles BuildFileDataEvent, dsFile keeps its
			// previous value, possibly null, and RPTPrinTool then writes no header block.
			if (ButtonClickEvent != null)
				ButtonClickEvent();
			if (BuildFileDataEvent != null)
				BuildFileDataEvent();
			// The procedure name is the fixed prefix plus TemplateType; CslU gives
			// RENRILIACargo..rptCslU.
			DataSet data = WebServicesLayer.GetDataSetBySPCondition(SPWhereString, "RENRILIACargo..rpt" + TemplateType);
			string path = RPTPrinTool.Print(TemplateType, dsFile, data);
			Helper.MsgInformation("已打印到 " + path);
			return path;
		}
	}
}
