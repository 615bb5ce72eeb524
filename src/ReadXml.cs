/*
 * Loads an XML text asset from Resources and reads attributes from the child elements of one node,
 * packing them into strings joined by '@' or '/'. Init_xml supplies the XmlNodeList that each
 * reader scans. When several elements match, read, readfood, readplayer and jiesuo keep the last
 * match, and all of them return null when nothing matches.
 */
using System.Xml;
using UnityEngine;

public class ReadXml : MyClass
{
    public ReadXml()
    {

    }
    // 初始化Xml文档
    public XmlNodeList Init_xml(string file, string path)
    {
        TextAsset ta = (TextAsset)Resources.Load(file);
        XmlDocument document = new XmlDocument();
        // With XmlResolver set to null, no external entities or DTDs referenced by the text are
        // fetched while parsing.
        document.XmlResolver = null;
        document.LoadXml(ta.ToString());
        // SelectSingleNode returns null when path matches nothing, and reading ChildNodes on that
        // null then throws.
        return document.SelectSingleNode(path).ChildNodes;
    }
    public string read(XmlNodeList list, string tag)
    {
        string hello = null;
        // Every child of the selected node must be an element, because foreach casts each one to
        // XmlElement.
        foreach (XmlElement temp in list)
        {
            if (temp.Name == tag && temp.GetAttribute("name") != "zoer")
            {
                hello = temp.GetAttribute("name") + "@" + temp.GetAttribute("happy") + "@" + temp.GetAttribute("impatient") + "@" + temp.GetAttribute("indignation");
            }
        }
        return hello;
    }

    public string readfood(XmlNodeList list, string food)
    {
        string hello = null;
        foreach (XmlElement temp in list)
        {
            if (temp.GetAttribute("name") == food)
            {
                // Gives five '@'-separated fields: name, happy, impatient, indignation and recipe.
                // The match is on the name attribute alone, whatever the element is called.
                hello = temp.GetAttribute("name") + "@" + temp.GetAttribute("happy") + "@" + temp.GetAttribute("impatient") + "@" + temp.GetAttribute("indignation") + "@" + temp.GetAttribute("recipe");
            }
        }
        return hello;
    }

    public string readplayer(XmlNodeList list, string tag)
    {
        string hello = null;
        foreach (XmlElement temp in list)
        {
            if (temp.Name == tag && temp.GetAttribute("name") != "zoer")
            {
                hello = temp.GetAttribute("Passclaim") + "@" + temp.GetAttribute("happy") + "@" + temp.GetAttribute("impatient") + "@" + temp.GetAttribute("indignation") + "@" + temp.GetAttribute("MaxNumber")+"@"+ temp.GetAttribute("PresNumber") + "@"+ temp.GetAttribute("RefTime");
            }
        }
        return hello;
    }

    public string loadcookbook(XmlNodeList list, int i)
    {
        string hello = null;
        // For i = 2, elements named after foodid values 0 and 1 add their happy attribute, giving
        // for example "a/b". Elements whose happy is "zoer" are skipped, and null is returned if
        // none contribute.
        for (int j = 0; j < i; j++)
        {
            string tag = ((foodid)j).ToString();
            foreach (XmlElement temp in list)
            {
                if (temp.Name == tag && temp.GetAttribute("happy") != "zoer")
                {
                    if (hello == null)
                    {
                        hello = temp.GetAttribute("happy");
                    }
                    else
                    {
                        hello = hello + "/" + temp.GetAttribute("happy");
                    }
                }
            }
        }
        return hello;
    }

    public string jiesuo(XmlNodeList list, int i)
    {
        string hello = null;
        foreach (XmlElement temp in list)
        {
            // Matches a name attribute equal to the decimal form of i, for example "5" for i = 5.
            if (temp.GetAttribute("name") == i.ToString() && temp.GetAttribute("happy") != "zoer")
            {
                hello = temp.GetAttribute("happy");

            }
        }
        return hello;
    }

}
