<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="DefaultPage" %>
<!DOCTYPE html>
<html>
<head><title><%= Title %></title></head>
<body>
<h1>ValriZo web</h1>
<ul>
<li>id: <span id="id"><%= Id %></span></li>
<li>cookie: <span id="cookie"><%= CookieValue %></span></li>
<li>session: <span id="session"><%= SessionValue %></span></li>
<li>cache: <span id="cache"><%= CacheValue %></span></li>
<li>ClientIp: <span id="ip"><%= ClientIp %></span></li>
<li>RootPath: <span id="root"><%= RootPath %></span></li>
<li>PageName: <span id="page"><%= PageName %></span></li>
</ul>
</body>
</html>
