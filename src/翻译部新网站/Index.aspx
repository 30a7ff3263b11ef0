<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="翻译部新网站.Index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻</title></head>
<body>
<ul>
<asp:Repeater ID="newlist" runat="server">
<ItemTemplate><li><h3><%# Eval("Title") %></h3><p><%# Eval("Summary") %></p><span><%# Eval("Adddate", "{0:yyyy-MM-dd}") %></span></li></ItemTemplate>
</asp:Repeater>
</ul>
</body>
</html>
