<%@ Application Codebehind="Global.asax.cs" Inherits="EltaLin.WebApiApplication" Language="C#" %>
