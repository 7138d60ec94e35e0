// Stand-in for the Crystal Reports renderer (CrystalDecisions.Shared.dll and
// CrystalDecisions.Windows.Forms.dll), which cannot be had here. It holds only the types and
// members that XControls (FormReport, XReportOption) names. They keep the values they are given
// and render nothing: the viewer is an empty control.
using System;
using System.Collections;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
	public class ParameterDiscreteValue
	{
		public object Value;
	}

	public class ParameterRangeValue
	{
		public object StartValue;
		public object EndValue;
	}

	public class ParameterValues : ArrayList
	{
	}

	public class ParameterField
	{
		public string ParameterFieldName;
		public ParameterValues CurrentValues = new ParameterValues();
	}

	public class ParameterFields : ArrayList
	{
	}

	public class ServerFileReport
	{
		public string ReportPath;
		public string WebServiceUrl;
	}
}

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : Control
	{
		public int ActiveViewIndex;
		public bool DisplayGroupTree;
		public object ReportSource;
		public bool ShowGroupTreeButton;
		public bool ShowRefreshButton;
		public object ParameterFieldInfo;
	}
}
