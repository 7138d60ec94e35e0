<%@ WebService Language="C#" Codebehind="Purview.asmx.cs" Class="ERPWebService.Purview" %>
