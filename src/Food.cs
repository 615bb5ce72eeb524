/*
 * Collects ingredient names into 19 buckets keyed by Han.id. Names in the same bucket are joined
 * with '/'.
 */
using UnityEngine;
using System.Collections;

public class Food : MyClass {

    public string[] Hanber = new string[19];

    /// <summary>
    /// Example: adding (2,"a") and then (2,"b") leaves Hanber[2] = "a/b".
    /// </summary>
    public void init_hanber(Han op)
    {

        if (Hanber[op.id] == null)
        {
            Hanber[op.id] = op.name;
        }
        else
        {
            string str = Hanber[op.id];
            str += "/";
            str += op.name;
            Hanber[op.id] = str;
        }
    }

    /// <summary>
    /// Concatenates the non-null buckets in index order with no separator. Returns null when every
    /// bucket is empty.
    /// </summary>
    public string foodname()
    {
        string food=null;
        for (int i = 0; i < Hanber.Length; i++)
        {
            if (Hanber[i] != null)
            {
                food += Hanber[i];
            }
        }
        return food;
    }

    /// <summary>
    /// Returns the split names only when exactly one bucket is filled. No filled buckets, or more
    /// than one, gives null.
    /// </summary>
    public string[] langfei()
    {
        ArrayList lis = new ArrayList();
        for (int i = 0; i < Hanber.Length; i++)
        {
            if (Hanber[i] != null)
            {
                lis.Add(Hanber[i]);
            }
        }
        string[] aa = (string[])lis.ToArray(typeof(string));
        if (aa.Length > 1 || aa.Length == 0)
        {
            return null;
        }
        else
        {
            return aa[0].Split('/');
        }


    }

    public void delefood()
    {
        for (int i = 0; i < Hanber.Length; i++)
        {
            Hanber[i] = null;
        }
    }
}
