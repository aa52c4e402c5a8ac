<%@ Page Language="C#" Inherits="FMCG2017.Index" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Contact</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>Name <asp:TextBox ID="txt_name" runat="server" /></p>
        <p>Email <asp:TextBox ID="txt_email" runat="server" /></p>
        <p>Message <asp:TextBox ID="txt_msg" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    </form>
</body>
</html>
