<%@ WebService Language="C#" Codebehind="Shop.asmx.cs" Class="ERPWebService.Shop" %>
