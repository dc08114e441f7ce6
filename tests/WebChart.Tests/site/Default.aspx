<%@ Page Language="C#" %>
<%@ Register TagPrefix="qv" Namespace="QUALEVIA" Assembly="WebChart" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    // The test's rows come as ?rows=A:10;B:30 (none for ?rows=), the mode as ?mode=bar|pie|line.
    void Page_Load(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("name");
        dt.Columns.Add("value");
        foreach (string row in Request["rows"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            dt.Rows.Add(row.Split(':'));
        }
        chart.ChartMode = (QUALEVIA._chartMode)Enum.Parse(typeof(QUALEVIA._chartMode), Request["mode"]);
        if (Request["width"] != null)
        {
            chart.Width = Unit.Parse(Request["width"]);
            chart.Height = Unit.Parse(Request["height"]);
        }
        chart.DataSource = dt;
        chart.DataBind();
    }
</script>
<html><body><qv:WebChart id="chart" runat="server" /></body></html>
