<%@ WebService Language="C#" Class="PortalServer.PortalService, PortalServer" %>
