/*
 * Keeps the game's saved state in PlayerPrefs through static methods: money, level progress, a
 * counter and four owned-or-not purchase flags. Init_A seeds every key once. Flag readers map a
 * stored 1 to 1, 0 to 0 and any other value to -1, and each buy method returns 0 if the flag is
 * already 1, sets it and returns 1 if it is 0, and returns -1 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArcClass : MyClass {

	/// <summary>
	/// PlayerPrefs key names; renaming one leaves values saved under the old name unread.
	/// </summary>
	const string money="AchMoney";
    const string passgame="Achpagame";
    const string Version="AchHanber31";
    const string robot = "Achrobot";
    const string cabinetpri = "AchCabine";
    const string CallShop = "AchCallshop";
    const string jiasu="Achjiasu";
    const string TG="Arhtg";


    // Use this for initialization
    void Start () {
	}	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// 保存进度
    /// </summary>
    /// <param name="ne"></param>
    /// <returns></returns>
    public static int save(Han ne)
    {
        // Stores the id under the record's own name, so a name equal to one of the keys above
        // would overwrite that value.
        PlayerPrefs.SetInt(ne.name, ne.id);
        if(PlayerPrefs.HasKey(ne.name))
        {
            return 1;
        }
        return -1;
    }

    private static int ReturnAch(string name)
    {
        return PlayerPrefs.GetInt(name);
    }

    public static int ReturnTG()
    {
        return PlayerPrefs.GetInt(TG);
    }
    public static int ReturnPassgame()
    {
        return PlayerPrefs.GetInt(passgame);
    }

    /// <summary>
    /// 保存关卡进度
    /// </summary>
    /// <param name="i"></param>
    public static void SavePassgame(int i)
    {
        PlayerPrefs.SetInt(passgame, i);
    }

    public static int ReturnMoney()
    {
        // A missing key is written as 0, so the money key exists from the first read onward.
        if (!PlayerPrefs.HasKey(money))
        {
            PlayerPrefs.SetInt(money, 0);
            return 0;
        }
        return ReturnAch(money);
    }

    public static int ReturnRobot()
    {
        // GetInt yields 0 for a missing key, so a flag never set reads as not owned and can be
        // bought.
        if (ReturnAch(robot)==1)
        {
            return 1;
        }
        else if (ReturnAch(robot) == 0)
        {
            return 0;
        }
        return -1;
    }

    public static int Returncabinetpri()
    {
        if (ReturnAch(cabinetpri) == 1)
        {
            return 1;
        }
        else if (ReturnAch(cabinetpri) == 0)
        {
            return 0;
        }
        return -1;
    }

    public static int ReturnCallshop()
    {
        if (ReturnAch(CallShop) == 1)
        {
            return 1;
        }
        else if (ReturnAch(CallShop) == 0)
        {
            return 0;
        }
        return -1;
    }

    public static int ReturnJiasu()
    {
        if (ReturnAch(jiasu) == 1)
        {
            return 1;
        }
        else if(ReturnAch(jiasu) == 0)
        {
            return 0;
        }
        return -1;
    }
    public static int buyJiasu()
    {
        if(ReturnAch(jiasu)==1)
        {
            return 0;
        }
        else if(ReturnAch(jiasu)==0)
        {
            PlayerPrefs.SetInt(jiasu, 1);
            return 1;
        }
        return -1;
    }
    /// <summary>
    /// 购买机器人
    /// </summary>
    /// <returns></returns>
    public static int buyPlayrobot()
    {
        if (ReturnAch(robot)==1)
        {
            return 0;
        }
        else if (ReturnAch(robot) == 0)
        {
            PlayerPrefs.SetInt(robot, 1);
            return 1;
        }
        return -1;
    }

    public static int buycabinetpri()
    {
        if (ReturnAch(cabinetpri) == 1)
        {
            return 0;
        }
        else if (ReturnAch(cabinetpri) == 0)
        {
            PlayerPrefs.SetInt(cabinetpri, 1);
            return 1;
        }
        return -1;
    }

    public static int buyCallshop()
    {
        if (ReturnAch(CallShop) == 1)
        {
            return 0;
        }
        else if (ReturnAch(CallShop) == 0)
        {
            PlayerPrefs.SetInt(CallShop, 1);
            return 1;
        }
        return -1;
    }

    public static int buyTG()
    {
        // Has no upper bound; a count of 2 becomes 3 and 3 is returned.
        int a = ReturnTG();
        a++;
        PlayerPrefs.SetInt(TG, a);
        return a;
    }

    /// <summary>
    /// 关卡结算
    /// </summary>
    public static void JSpassgame(int i)
    {
        // Passes the level number on to GoGame.jiesuan unchanged.
        GoGame.jiesuan(i);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns></returns>

    
    public static int Init_A()
    {
        // An existing Version key means the defaults were seeded before, so nothing is overwritten
        // and -1 is returned.
        if(PlayerPrefs.HasKey(Version))
        {
            return -1;
        }
        PlayerPrefs.SetInt(money,0);
        PlayerPrefs.SetInt(robot, 0);
        PlayerPrefs.SetInt(jiasu, 0);
        PlayerPrefs.SetInt(cabinetpri, 0);
        PlayerPrefs.SetInt(CallShop, 0);
        // Level progress starts at 1, while money, flags and the counter start at 0.
        PlayerPrefs.SetInt(passgame, 1);
        PlayerPrefs.SetInt(TG, 0);
        PlayerPrefs.SetInt(Version, 1);


        return 1;
    }

    public static void Addmoney(int p)
    {
        // Read-add-write with no sign check, so a negative p spends money and can push the total
        // below 0: 10 plus -15 stores -5.
        int a =ReturnMoney();
        a += p;
        PlayerPrefs.SetInt(money,a);
    }
    public static void addmoney(int p)
    {

        int a = ReturnMoney();
        a += p;
        PlayerPrefs.SetInt(money, a);
    }

    public static int ddatg()
    {
        // Has no floor: a count of 0 becomes -1 and is returned.
        int a = ReturnTG();
        a-=1;
        PlayerPrefs.SetInt(TG,a);
        return a;
    }

    public static bool hasrobot()
    {
        if(ReturnAch(robot)==1)
        {
            return true;
        }
        return false;
    }
}
