/*
 * Sets up a report list control by giving it a default XML tree, a content name and a title before
 * base initialization.
 */
using System.Windows.Forms;
using XControls;
using Common;

namespace AccountTools
{
	/// <summary>
	/// 报表列表
	/// </summary>
    public class CtrlReportList : DirectTextList
    {
        protected override void Init()
        {
            // The default XML has one top-level node with a single item entry whose attribute
            // names an .rpt file.
            this.DefaultXml = "<级别 名称='全部报表'>" +
                 "<项 名称='进销存日报表' 报表='进销存日报表.rpt' />" +
                 "</级别>";
            this.ContentName = "报表列表";
            this.Title = "报表列表";
            base.Init();
        }
    }
}
