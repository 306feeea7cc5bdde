<%@ Application Language="C#" Inherits="Shoping.Global" %>
