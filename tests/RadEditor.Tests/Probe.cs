using System;
using System.IO;
using System.Web;
using System.Web.UI;
using Telerik.WebControls;
using Xunit;
using Xunit.Abstractions;
public class Probe
{
    ITestOutputHelper o; public Probe(ITestOutputHelper o){this.o=o;}
    string R(RadEditor e){ var sw=new StringWriter(); e.RenderControl(new HtmlTextWriter(sw)); return sw.ToString(); }
    [Fact] public void P()
    {
        var e = new RadEditor { ID = "Editor1", ToolsFile = "/work/main/examples/Site/ToolsFile.xml" };
        o.WriteLine(R(e));
        e.SaveToolsFile("/tmp/t.xml");
        o.WriteLine(File.ReadAllText("/tmp/t.xml"));
        var e2 = new RadEditor { ID = "Editor1", ToolsFile = "/tmp/t.xml" };
        o.WriteLine(R(e2));
        File.WriteAllText("/tmp/bad.xml", "<root><bogus/></root>");
        o.WriteLine(R(new RadEditor { ID = "Editor1", ToolsFile = "/tmp/bad.xml" }));
        Assert.True(false);
    }
}
