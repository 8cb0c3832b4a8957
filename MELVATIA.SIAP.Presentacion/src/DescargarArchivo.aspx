<%@ Page Language="C#" Inherits="MELVATIA.SIAP.Presentacion.DescargarArchivo" %>
<!DOCTYPE html>
<html>
<head><title>SIAP</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
