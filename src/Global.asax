<%@ Application Inherits="WebApplicationFyp.WebApiApplication" Language="C#" %>
