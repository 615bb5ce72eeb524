/*
 * Thin wrapper over ReadXml that reloads the "sc_root/mach" resource on every call and reads from
 * the order0, order2 or order3 node. Init_R, called from Start, creates the ReadXml instance and
 * must run before any other method. Results come back as arrays split from ReadXml's joined
 * strings.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System;

public class Reader : MyClass
{

    private string[] qq;
    ReadXml xml;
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
        xml = new ReadXml();
    }
    // 读取食材表
    public string Pay_R(string name)
    {
        XmlNodeList nodelist = xml.Init_xml("sc_root/mach", "root/order0");
        return xml.readfood(nodelist, name);
    }
    // 读取食材表并且根据食材表长度来返回
    public string[] Foodlibs(int i)
    {
        // At most 38 foodid tags are scanned. Fields 2 and 3 of each entry (impatient and
        // indignation) are collected unless they are "zoer". Every scanned tag must exist, because
        // a null result from read cannot be split.
        if (i > 38)
        {
            i = 38;
        }
        ArrayList list = new ArrayList();
        XmlNodeList nodelist = xml.Init_xml("sc_root/mach", "root/order3");
        for (int j = 0; j < i; j++)
        {
            string[] fds = xml.read(nodelist, ((foodid)j).ToString()).Split('@');
            if (fds[2] != "zoer")
            {
                list.Add(fds[2]);
            }

            if (fds[3] != "zoer")
            {
                list.Add(fds[3]);
            }
        }
        return (string[])list.ToArray(typeof(string));
    }
    public string[] Passclaim(string i)
    {
        XmlNodeList nodelist = xml.Init_xml("sc_root/mach", "root/order2");
        // The array order is Passclaim, happy, impatient, indignation, MaxNumber, PresNumber,
        // RefTime.
        return xml.readplayer(nodelist, i).Split('@');
    }

    public string[] cookbook(int i)
    {
        if (i > 38)
        {
            // Counts above 38 become 39 before the cookbook is read.
            i = 39;
        }
        XmlNodeList nodelist = xml.Init_xml("sc_root/mach", "root/order3");
        return xml.loadcookbook(nodelist, i).Split('/');
    }

    public string[] jiesuoshicai(int i)
    {
        string[] fds=null;
        if (i > 38)
        {
            // Returns null here, and also when no element matches.
            return null;
        }
        XmlNodeList nodelist = xml.Init_xml("sc_root/mach", "root/order3");
        string hello = xml.jiesuo(nodelist, i);
        if (hello != null)
        {
            fds = hello.Split('/');
        }
        return fds;
    }
}
