' Page that, on load, writes a greeting followed by the "name" value from Info.
Imports Furesoft.Web

Public Class Hello
    Inherits Page

    Public Overrides Sub OnLoad()
        Response.Write("Hello from VB.NET, " & Info.Get("name"))
    End Sub
End Class
