/*
 * Static front over one shared Food instance. Init_food must run first, since every other method
 * calls into that instance, and langfei reports whether the Food's current sequence is one
 * repeated name.
 */
using UnityEngine;

public class MakeFood: MyClass {

    static Food Makefoods;

	void Start () {

        
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// 初始化food
    /// </summary>
    public static void Init_food()
    {
        Makefoods = new Food();
        
    }


    /// <summary>
    /// 向汉堡房传入食材信息
    /// </summary>
    /// <param name="haner"></param>
    public static void AddHanber(Han haner)
    {
        Makefoods.init_hanber(haner);
    }

    /// <summary>
    /// 获取食材
    /// </summary>
    public static string handfood()
    {
        return Makefoods.foodname();
    }

    /// <summary>
    /// 删除数据
    /// </summary>
    public static void deletefood()
    {
        Makefoods.delefood();
    }

    /// <summary>
    /// 判定是否四连
    /// </summary>
    public static string langfei()
    {
        int a=0;
        string[] h = Makefoods.langfei();
        if (h == null)
        {
            return null;
        }
        // Counts equal neighbours and stops at the first mismatch with the count reset, so
        // ["a","a","a"] gives 2 and returns "a", while ["a","b"], a one-item array or an empty
        // array returns null.
        for (int i=0;i<h.Length-1;i++)
        {
            if (h[i] == h[i + 1])
            {
                a++;
            }
            else
            {
                a = 0;
                break;
            }
        }

        if (a > 0)
        {
            return h[0];
        }
        else
        {
            return null;
        }
    }
}
