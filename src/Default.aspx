<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="Default" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<html>
<body>
    <form id="form1" runat="server">
        <telerik:RadGrid ID="RadGrid1" runat="server" GroupByField="Date" />
    </form>
</body>
</html>
