<%@ WebService Language="C#" Codebehind="Order.asmx.cs" Class="ERPWebService.Order" %>
