import Furesoft.Web

class Broken(Page):
    override def OnLoad():
        Response.Write("fine")
        Nowhere.Write("not fine")
