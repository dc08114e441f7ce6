<%@ Page Language="C#" %>
<%@ Register TagPrefix="qv" Namespace="QUALEVIA" Assembly="WebChart" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    // Default.aspx?mode=bar|pie|line
    void Page_Load(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("name");
        dt.Columns.Add("value", typeof(float));
        dt.Rows.Add("2021", 120);
        dt.Rows.Add("2022", 180);
        dt.Rows.Add("2023", 150);
        dt.Rows.Add("2024", 240);
        chart.ChartMode = (QUALEVIA._chartMode)Enum.Parse(typeof(QUALEVIA._chartMode), Request.QueryString["mode"] ?? "bar");
        chart.DataSource = dt;
        chart.DataBind();
    }
</script>
<html><body><qv:WebChart id="chart" runat="server" /></body></html>
