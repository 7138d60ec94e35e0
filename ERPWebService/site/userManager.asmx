<%@ WebService Language="C#" Codebehind="UserManager.cs" Class="ERPWebService.UserManager" %>
