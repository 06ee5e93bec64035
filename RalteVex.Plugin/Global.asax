<%@ Application Inherits="RalteVex.Plugin.MvcApplication" Language="C#" %>
