<%@ WebService Language="C#" Codebehind="ToolService.cs" Class="ERPWebService.ToolService" %>
