<%@ WebService Language="C#" Codebehind="Basic.cs" Class="ERPWebService.Basic" %>
