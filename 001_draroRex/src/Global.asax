<%@ Application Codebehind="Global.asax.cs" Inherits="draroRex.Global" Language="C#" %>
