<%@ Page Language="C#" MasterPageFile="~/Site.Master" Title="Program" %>
<%@ Register Src="~/WebUserControl.ascx" TagPrefix="uc" TagName="WebUserControl" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <uc:WebUserControl ID="Comments" runat="server" />
</asp:Content>
