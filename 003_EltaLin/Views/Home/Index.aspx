<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%: ViewBag.Title %> - EltaLin</title>
</head>
<body>
    <h1>EltaLin</h1>
    <p><%: ViewBag.Title %>: the accounts, purchase and HR back end (ASP.NET Web API).</p>
    <p>The API is described at <a href="<%: Url.Content("~/swagger") %>">/swagger</a>
       (Swagger 2.0 document: <a href="<%: Url.Content("~/swagger/docs/v1") %>">/swagger/docs/v1</a>).</p>
</body>
</html>
