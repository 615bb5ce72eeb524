/*
 * Static hub of a level. Start builds the reader, Goder, ChartCtrl, UI_Button and StartGame
 * objects, initializes them, starts analytics and ads, and keeps them in static fields so other
 * classes reach them through static methods. Update drives the Gameing state: loding runs the
 * countdown, gameing updates customers, delayed food and the round timer, and pause only refreshes
 * the UI. letgo starts a level and Exit returns to the menu. Timed coin hides wait in list and
 * ListMoney runs them every frame.
 */
using UnityEngine;

using System.Collections.Generic;


public class GoGame : MyClass
{


    static private Admo dom;


    /// <summary>
    /// Current state, read by Update each frame.
    /// </summary>
    private static Gameing go = Gameing.loding;


    /// <summary>
    /// Fraction of round time left. It starts at 1 and jieshi lowers it by deltaTime/gtime per
    /// frame.
    /// </summary>
    private static float gamet;//游戏时间条


    private static bool DaoTiBl = false;//游戏倒计时


    /// <summary>
    /// Countdown seconds. letgo sets it to 4.
    /// </summary>
    private float DaoTime;

    private static UnityEngine.UI.Text Dao;

    private static GameObject DaoGround;//倒计时界面

    private static List<Show> list;


    //分析

    private TDGAAccount account;

    /// <summary>
    /// State before a pause. jixu restores it only if it was loding or gameing.
    /// </summary>
    private static Gameing memory;//记录暂停前状态
    private static int gtime;


    //时段限制
    private float foodtimes;
    private static string foodtime_name;
    private static bool Yes_no;

    public static Goder player;

    public static SliderCtrl slid;

    /// <summary>
    /// Recipe list for the current level. chuan fills it and readfoods returns it.
    /// </summary>
    public static string[] cobook = null;


    static Reader reader = null;

    public static string Foodstr;


    static ChartCtrl UI_player;
    static UI_Button Make_UI;
    static StartGame star;
    void Start()
    {
        dom = new Admo();
        ArcClass.Init_A();
        star = new StartGame();
        go = Gameing.loding;
        // reader must exist before any level starts, because chuan, readnu and cookbook all use
        // it.
        reader = new Reader();
        player = new Goder();
        UI_player = new ChartCtrl();
        Make_UI = new UI_Button();
        star.Init_start();
        reader.Init_R();

        UI_player.Init_Char();
        Make_UI.Init_U();
        star.kaishi();


        // 友盟分析登陆用户
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY"
                                                
                                                ,"Google");
            Umeng.Analytics.SetLogEnabled(false);
            
            Umeng.Analytics.EventBegin("LoginNumber" );
        

         // talkingdata分析
         TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "KBW");


         // Analytics account keyed by device id, with its level set to the player's passed-level
         // count.
         account = TDGAAccount.SetAccount(TalkingDataGA.GetDeviceId());
        account.SetAccountType(AccountType.ANONYMOUS);
        account.SetLevel(ArcClass.ReturnPassgame());

        DaoTiBl = false;
        // The timer panel is found before it is hidden, because GameObject.Find does not see
        // inactive objects.
        DaoGround = GameObject.Find("Canvas/TextTimer");
        Dao = GameObject.Find("Canvas/TextTimer/Text").GetComponent<UnityEngine.UI.Text>();
        DaoGround.SetActive(false);

        list = new List<Show>();


        dom.RequestBanner();//请求广告
        dom.showBanner();

        dom.RequestInterstitial();//请求插屏广告
        dom.showInter();//显示

    }

    //显示插屏广告
    public static void showint()
    {
        dom.xianshicha();
    }

    //退出游戏广告
    public static void ttuichu()
    {
        dom.tuichu();
    }

    public void letgo(int x)
    {
        // Order matters. chuan loads cobook before player.init reads it through readfoods.
        // UI_player.Exit clears the slots first. gtime is read only after init has parsed the
        // round time. DaoTime 4 gives about 1 s of "Ready", then 3, 2, 1.
        Make_UI.GameTime(1);
        chuan(x);
        UI_player.Exit();
        player.init(x);
        DaoTiBl = true;
        gamet = 1;
        gtime = player.gametime();
        DaoTime = 4;
        go = Gameing.loding;
        DaoGround.gameObject.SetActive(true);
        MakeFood.Init_food();
        Make_UI.Gameing(x);
    }

    void daojishi()
    {
        if (DaoTiBl)
        {
            DaoTime -= Time.deltaTime;
            if (DaoTime < 0)
            {
                go = Gameing.gameing;
                DaoGround.SetActive(false);
                DaoTiBl = false;
            }

            // Examples: DaoTime 3.5 shows "Ready", 2.4 shows "3", and once it drops below 0 the
            // state switches to gameing.
            if (DaoTime > 3 && DaoTime < 4)
            {
                Dao.text = "Ready ";
            }
            else if (DaoTime < 3 && DaoTime > 2)
            {
                Dao.text = "3 ";
            }
            else if (DaoTime < 2 && DaoTime > 1)
            {
                Dao.text = "2 ";
            }
            else if (DaoTime < 1 && DaoTime > 0)
            {
                Dao.text = "1 ";
            }
        }
    }

    public  void chongzhi()
    {
        // Restarts the level that Goder is currently on.
        int a = player.dangqian();
        letgo(a);
    }

    // 暂停界面
    public static void zanting()
    {
        dom.xianshicha();

        // If zanting runs while already paused, memory becomes pause and jixu then leaves the game
        // paused.
        memory = go;
        go = Gameing.pause;
    }

    //暂停后继续
    public static void jixu()
    {
        if (memory == Gameing.gameing)
        {
            go = Gameing.gameing;
            
        }
        if (memory == Gameing.loding)
        {
            go = Gameing.loding;
        }

    }



    static void jieshi()
    {
        // Example: gtime = 60 removes about 1/60 per second. When gamet goes below 0, GameOver
        // sets MaxNumber to 0. No new customers come, and the level ends once those present have
        // left.
        gamet -= Time.deltaTime/gtime;
        Make_UI.GameTime(gamet);
        if (gamet < 0)
        {
            GameOver();
        }
    }

    //加速
    public static float langtime()
    {
        // Returns 0.1 when ArcClass.ReturnJiasu() is 1, otherwise 0.2.
        if (ArcClass.ReturnJiasu() == 1)
        {
            return 0.1f;
        }
        else
        {
            return 0.2f;
        }
    }


    void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // ListMoney runs in every state, so pending coin hides still fire during the countdown and
        // while paused.
        ListMoney();
        if (go == Gameing.loding)
        {
            daojishi();
        }

        if (go == Gameing.gameing)
        {
            player.GodUpdate();

            if (Yes_no)
            {
                AddfoodsTime();
            }

            Make_UI.Cheng();
            jieshi();
        }
        if (go == Gameing.pause)
        {
            Make_UI.jiecheng();
        }
            
        
    }



    void init()
    {
        reader = new Reader();
        
    }


    public static string ReadPayment(string name)
    {
        return reader.Pay_R(name);
    }

    public static void readcharfood(int id,string fodname)
    {
        UI_player.Init_bt_IM(id,fodname);
    }

    public static void readcharfood(int id, string fodname,int x)
    {
        UI_player.Init_bt_IM(id, fodname, x);
    }


    public static string[] readfoods(int ider)
    {
        // Returns the list that chuan loaded for the current level.
        return cobook;
    }

    public static void chuan(int x)
    {
        cobook = reader.Foodlibs(x);
    }

    public static string[] readnu(int ider)
    {
        // Levels are numbered from 1 and mapped to a foodid name: level 1 becomes "a" and level 27
        // becomes "aa". The config must have exactly seven fields, which Goder.init reads as pass
        // target, three mood times, max customers, round time and spawn interval. Any other count
        // gives null.
        ider--;
        string[] readstr = reader.Passclaim(((foodid)ider).ToString());
        if (readstr.Length != 7)
        {
            Debug.Log("在读取关卡配置时出错");
            readstr = null;
        }

        return readstr;
    }

    public static void mon_gai(int p)
    {
        player.mon_gai(p);
    }

    public static void deletegoder(int x)
    {

        // The UI's diuqi runs only when Goder accepted the served food.
        if (player.DeleteGod(x))
        {
            Make_UI.diuqi();
        }
    }

    public static void addtime(int x)
    {
        // The extra time is granted only while ArcClass.ReturnTG() is above zero.
        if (ArcClass.ReturnTG() > 0)
        {
            player.AddTime(x);
            Make_UI.ReshTG(ArcClass.ddatg());
        }
    }

    public static void MoodAlter(int p, mood md)
    {
        UI_player.UpdateTex(p, md);
    }

    public static string makefo()
    {
        return Foodstr;
    }
    public static string makefood()
    {
        // Stores the last made food in Foodstr. makefo returns it so Goder.DeleteGod can compare
        // it with a customer's order.
        Foodstr = MakeFood.handfood();
        return Foodstr;
    }


    //字典
    public static string[] cookbook(int i)
    {
        return reader.cookbook(i);
    }

    public static bool isexit()
    {
        return UI_player.isexit();
    }

    public static void jiesuan(int i)
    {
        // Passes the round earnings as text together with i.
        Make_UI.jiesuan(player.ben().ToString(),i);
    }

    public static void zantingover()
    {
        go = Gameing.pause;
    }

    public static void shibaijiesuan(string[] qq)
    {
        Make_UI.shibai(qq);
    }

    public static string playerfood(int i)
    {
        return player.god_s(i);
    }

    public static void CloseChart(int x)
    {
        UI_player.CloseChart(x);
    }


    public void hh(Han hh)
    {
        Debug.Log(hh.name);
    }

    public static void clearpei()
    {
        UI_player.Clearpei();
    }



    public static  void showmoney(int p,int s)
    {
        UI_player.showmoney(p, s);
    }

    public static void moneytext()
    {
        Make_UI.RefreshMoney(player.moneytext());
    }

    public static void ShowMoney(int p)
    {
        // Queues a 0.5 s entry whose callback GuanMoney hides the coin again. add does the same.
        Show aa;
        aa.HanS = GuanMoney;
        aa.P = p;
        aa.Tim = 0.5f;
        list.Add(aa);
        UI_player.ShowLis(p);
    }
    public static void add(int ad)
    {
        Show aa;
        aa.HanS = GuanMoney;
        aa.P = ad;
        aa.Tim = 0.5f;
        list.Add(aa);
        UI_player.ShowLis(ad);
    }

    public static void GuanMoney(int i)
    {
        UI_player.Showguan(i);
    }

    void ListMoney()
    {
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Show is a struct, so the decremented copy must be written back into the list.
                // After RemoveAt, i-- keeps the next entry from being skipped.
                Show show = list[i];
                show.Tim -= Time.deltaTime;
                list[i] = show;
                if (show.Tim < 0)
                {
                    show.HanS(show.P);
                    list.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    //获取本局金额并添加
    public static void Addbenju(int s)
    {
        player.addbenju(s);
    }

    public static void moneyslider()
    {
        // Float division. Example: ben 30 and pass 100 give 0.3 for the slider.
        float x = player.ben();
        float y = player.pass();
        float a = x / y;
        Make_UI.monyslder(a);
    }

    public static void moneytext(string add)
    {
        Make_UI.RefreshMoney(add);
    }
    public static void GameOver()
    {
        player.GameOver();
    }

    public static void isjiesuo(int i)
    {
        int x = ArcClass.ReturnPassgame();
        Debug.Log("下一关卡是"+i);
        Debug.Log("已打通到的关卡是" + x);
        // Progress is saved only when level i is beyond the best passed level. Newly unlocked
        // ingredients are then shown. If there are none, or the level was already passed, the game
        // exits to the menu.
        if (i>x)
        {
            ArcClass.SavePassgame(i);
            string[] foods = reader.jiesuoshicai(i);
            if (foods == null)
            {
                Exit(1);
            }
            else if (foods != null)
            {
                Make_UI.jiesuo(foods);
            }
             


        }
        else
        {
                Exit(1);
        }
    }

    public static void Exit(int i)
    {
        // Resets customers, slots, state and countdown, then switches the screen through
        // star.go(i).
        player.Exit();
        UI_player.Exit();
        go = Gameing.loding;
        DaoTiBl = false;
        star.go(i);
        Make_UI.Exit();

        DaoGround.SetActive(false);

        Debug.Log("切换界面");
    }

    public static void AddFoods(string name)
    {
        Make_UI.Addfoods(name);
    }

    public void AddfoodsTime()
    {
        // Once more than 5 s have accumulated, the food named foodtime_name is added and Yes_no is
        // cleared, which stops the calls from Update.
        foodtimes += Time.deltaTime;
        if (foodtimes > 5)
        {
            AddFoods(foodtime_name);
            Yes_no = false;
    
        }
    }

    //用于剩余硬币给予
    public static void dierci(int p)
    {
        player.dierci(p);
    }

    public static int YLmoney(int p)
    {
        return player.YLmoney(p);
    }

    public static int ben()
    {
        return player.ben();
    }

    public static int pass()
    {
        return player.plpass();
    }

    public static bool callmoney(int mon)
    {
        // Spends from the round's earnings through Goder.benjucall.
        return player.benjucall(mon);
    }
}
