using UnityEngine;
using System.Collections;
using System.Xml;
using System;

public class Reader : MyClass
{

    private string[] qq;
    ReadXml renderplayer;
    public Reader()
    {

    }

    // Use this for initialization
    void Start()
    {
        Init_R();
    }
    // Update is called once per frame
    void Update()
    {

    }
    // 初始化
    public void Init_R()
    {
        renderplayer = new ReadXml();
    }
    // 读取食材表
    public string Pay_R(string name)
    {
        // The XML is parsed again on every call; nothing is cached.
        XmlNodeList nodelist = renderplayer.Init_xml("sc_root/mach", "root/order0");
        string hello = renderplayer.rends(nodelist, name);
        return hello;
    }
    // 读取食材表并且根据食材表长度来返回
    public string[] Foodlibs(int i)
    {
        if (i > 38)
        {
            i = 38;
        }
        string[] qq;
        ArrayList list = new ArrayList();
        XmlNodeList nodelist = renderplayer.Init_xml("sc_root/mach", "root/order3");
        for (int j = 0; j < i; j++)
        {
            foodid body = (foodid)j;
            string ss = body.ToString();
            string hello = renderplayer.rend(nodelist, ss);
            char kk = '@';
            string[] fds = hello.Split(kk);
            if (fds[2] != "zoer")
            {
                list.Add(fds[2]);
            }

            if (fds[3] != "zoer")
            {
                list.Add(fds[3]);
            }
        }
        qq = (string[])list.ToArray(typeof(string));
        list = null;

        return qq;
    }
    public string[] Passclaim(string i)
    {
        XmlNodeList nodelist = renderplayer.Init_xml("sc_root/mach", "root/order2");
        string hello = renderplayer.rendplayer(nodelist, i);
        char kk = '@';
        string[] fds = hello.Split(kk);
        return fds;
    }

    public string[] cookbook(int i)
    {
        if (i > 38)
        {
            // Values above 38 become 39 here, one more than Foodlibs allows.
            i = 39;
        }
        XmlNodeList nodelist = renderplayer.Init_xml("sc_root/mach", "root/order3");
        string hello = renderplayer.loadcookbook(nodelist, i);
        char kk = '/';
        // Throws when loadcookbook returns null, for example when i is 0.
        string[] fds = hello.Split(kk);
        return fds;
    }

    public string[] jiesuoshicai(int i)
    {
        string[] fds=null;
        if (i > 38)
        {
            // Returns null above 38, and also when no matching element exists.
            return null;
        }
        XmlNodeList nodelist = renderplayer.Init_xml("sc_root/mach", "root/order3");
        string hello = renderplayer.jiesuo(nodelist, i);
        if (hello != null)
        {
            char kk = '/';
            fds = hello.Split(kk);
        }
        return fds;
    }
}
