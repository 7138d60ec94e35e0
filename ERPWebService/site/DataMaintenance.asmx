<%@ WebService Language="C#" Codebehind="DataMaintenance.cs" Class="ERPWebService.DataMaintenance" %>
