import Furesoft.Web

class Include(Page):
    override def OnLoad():
        Response.Write("before [")
        IncludePage(Info.Get['page'])
        Response.Write("] after")
