' Page whose OnLoad places the hello.vb include between "before [" and "] after".
Imports Furesoft.Web

Public Class Include
    Inherits Page

    Public Overrides Sub OnLoad()
        Response.Write("before [")
        IncludePage("hello.vb")
        Response.Write("] after")
    End Sub
End Class
