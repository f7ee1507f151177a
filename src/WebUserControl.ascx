<%@ Control Language="C#" AutoEventWireup="true" CodeFile="WebUserControl.ascx.cs" Inherits="WebUserControl" %>
Name: <asp:TextBox ID="NameBox" runat="server" /><br />
Comment: <asp:TextBox ID="Comment" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="SubmitCommentButton" runat="server" Text="Submit" OnClick="SubmitCommentButton_Click" />
<asp:PlaceHolder ID="PlaceHolderArea" runat="server" />
