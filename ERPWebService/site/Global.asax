<%@ Application Codebehind="Global.asax.cs" Inherits="ERPWebService.Global" Language="C#" %>
