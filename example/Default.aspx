<%@ Page Language="C#" Culture="auto:en-US" UICulture="auto:en-US" %>
<%@ Register Assembly="RaldaNo.Core" Namespace="RaldaNo.Core.Community.UI.WebControls" TagPrefix="raldano" %>
<%-- The example site, the host's part: the DatePicker on a page as a DotNetNuke module would use it. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
            this.dpFarsi.SelectedDate = new DateTime(2026, 12, 10);

        this.rfvDate.ErrorMessage = this.dpDate.RequiredError;
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        this.lblDate.Text = ShowDate(this.dpDate.SelectedDate);
        this.lblFarsi.Text = ShowDate(this.dpFarsi.SelectedDate);
    }

    private static string ShowDate(DateTime? date)
    {
        return date == null ? "none" : date.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
    }

    protected void dpDate_SelectedDateChanged(object sender, EventArgs e)
    {
        this.lblChanged.Text = (int.Parse(this.lblChanged.Text) + 1).ToString();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>RaldaNo DatePicker</title>
</head>
<body>
    <form runat="server">
        <asp:ScriptManager runat="server" />
        <p>
            <raldano:DatePicker ID="dpDate" runat="server" UseCurrentDate="true" Required="true" ShowHelp="true" OnSelectedDateChanged="dpDate_SelectedDateChanged" />
            <asp:RequiredFieldValidator ID="rfvDate" runat="server" ControlToValidate="dpDate" EnableClientScript="false" />
        </p>
        <p><raldano:DatePicker ID="dpFarsi" runat="server" DateType="FarsiDate" /></p>
        <asp:Button ID="btnSubmit" runat="server" Text="Submit" />
        <p>Date: <asp:Label ID="lblDate" runat="server" /></p>
        <p>Farsi date: <asp:Label ID="lblFarsi" runat="server" /></p>
        <p>SelectedDateChanged fired <asp:Label ID="lblChanged" runat="server" Text="0" EnableViewState="false" /> times</p>
    </form>
</body>
</html>
