<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="UI.tsbPayAttPaidFrom.Web.Default" %>

<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>付款備註</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lbltitle" runat="server" Text="付款備註"></asp:Label>
        <div id="DIV1" runat="server">
            <asp:TextBox ID="txtKeys" runat="server" ReadOnly="true"></asp:TextBox>
            <br />
            <asp:Label ID="lblColumnName1" runat="server" Text="備註"></asp:Label>
            <asp:TextBox ID="txtContents1" runat="server" TextMode="MultiLine"></asp:TextBox>
            <br />
            <asp:Button ID="btnSave" runat="server" Text="存檔" OnClick="btnSave_Click" />
        </div>
    </form>
</body>
</html>
