/*
 * Drives the menu screens: the start screen, the level select with three pages of level buttons,
 * the shop, and the switch into a level. Init_start looks up every UI object by its fixed Canvas
 * path and binds click listeners, and it must run before kaishi, go or any button is used. go(x)
 * shows one screen and hides the rest. Level buttons are enabled by the count
 * ArcClass.ReturnPassgame reports. Shop purchases go through ArcClass, which holds the money and
 * ownership state that RefreshMoney copies into the buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartGame : ButtonClass
{
    /// <summary>
    /// Created with new in lookforshop and used only to hold the shop's UI references.
    /// </summary>
    Shop shop;
    Button letgo; // 开始游戏按钮
    GameObject startface; // 初始界面
    GameObject xuanguan; // 选关界面
    GameObject jiemian1; // 游戏界面第一层
    GameObject jiemian2; // 游戏界面第二层 
    GameObject shopface; // 商店界面

    /// <summary>
    /// The three level-select pages; exactly one is active, and its index is kept in qianhoujishu.
    /// </summary>
    GameObject[] page;
    GameObject ima6;

    /// <summary>
    /// 62 level buttons: 0-23 on page0, 24-47 on page1 and 48-61 on page2, each named after its own
    /// index.
    /// </summary>
    Button[] guanqia; // 关卡

    Button backstart; // 返回初始界面
    /// <summary>
    /// Two entries, [0] on the level select and [1] on the start screen; both open the shop.
    /// </summary>
    Button[] gotoshop; // 进入商店

    /// <summary>
    /// [0] flips forward through qian, [1] backward through hou.
    /// </summary>
    Button[] qianhou;

    Button tuichu;

    bool tc;

    /// <summary>
    /// Index of the current page, kept at 0, 1 or 2 by qian and hou.
    /// </summary>
    int qianhoujishu;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
    private void tuichus()
    {
        // Reports the end of the session through TalkingDataGA.OnEnd before handing control to
        // GoGame.ttuichu.
        TalkingDataGA.OnEnd();
        GoGame.ttuichu();
    }
    //初始界面加载
    public void Init_start()
    {
        // GameObject.Find returns null for a missing path, so renaming or moving any of these
        // objects in the hierarchy breaks the first call made on it.
        tuichu = findbt("Canvas/zhujiemian/shart_bg/set");
        tuichu.onClick.AddListener(delegate ()
        {
            tuichus();
        });

        startface = GameObject.Find("Canvas/zhujiemian/shart_bg");
        xuanguan = GameObject.Find("Canvas/zhujiemian/xuanguan");
        jiemian1 = GameObject.Find("Canvas/1jijiemian");
        jiemian2 = GameObject.Find("Canvas/2jijiemian");
        ima6 = GameObject.Find("Canvas/Image6");
        letgo = findbt("Canvas/zhujiemian/shart_bg/start");
        letgo.onClick.AddListener(delegate ()
        {
            // The start button opens the level select, and that also refreshes the unlocked
            // levels.
            go(1);
        });
        shopface = GameObject.Find("Canvas/zhujiemian/Shop");
        // Level buttons must be found before guanqia_jiesuan runs, because that method indexes
        // guanqia directly.
        lookforguanqia();
        guanqia_jiesuan();
        lookfor_back_shop();
        lookforshop();
    }
    public void kaishi()
    {
        // Gives the same screen state as go(0) without going through go.
        startface.SetActive(true);
        xuanguan.SetActive(false);
        jiemian1.SetActive(false);
        jiemian2.SetActive(false);
        ima6.SetActive(false);
        shopface.SetActive(false);
    }
    public void go(int x)
    {
        // x selects the screen: 0 is the start screen, 1 the level select, 2 the game (both
        // 1jijiemian and 2jijiemian) and 3 the shop. Any other value changes nothing, and Image6
        // is hidden in every case.
        if (x == 0)
        {
            startface.SetActive(true);
            xuanguan.SetActive(false);
            jiemian1.SetActive(false);
            jiemian2.SetActive(false);
            ima6.SetActive(false);
            shopface.SetActive(false);
        }
        else if (x == 1)
        {
            // Unlocks are rebuilt each time the level select opens, so a level passed since the
            // last visit becomes clickable.
            guanqia_jiesuan();

            startface.SetActive(false);
            xuanguan.SetActive(true);
            jiemian1.SetActive(false);
            jiemian2.SetActive(false);
            ima6.SetActive(false);
            shopface.SetActive(false);
        }
        else if (x == 2)
        {
            // GoGame.showint runs before the game layers are shown; the shop branch calls it too.
            GoGame.showint();
            startface.SetActive(false);
            xuanguan.SetActive(false);
            jiemian1.SetActive(true);
            jiemian2.SetActive(true);
            ima6.SetActive(false);
            shopface.SetActive(false);
        }
        else if (x == 3)
        {

            GoGame.showint();
            startface.SetActive(false);
            xuanguan.SetActive(false);
            jiemian1.SetActive(false);
            jiemian2.SetActive(false);
            ima6.SetActive(false);
            shopface.SetActive(true);
            // Money and the sold markers are refreshed each time the shop opens.
            RefreshMoney();
        }
    }

    // 查找商店相关按钮
    void lookforshop()
    {
        // Init_start calls this after lookfor_back_shop, but go(3) only runs on a click, so shop
        // is filled by the time RefreshMoney reads it.
        shop = new Shop();
        shop.back = findbt("Canvas/zhujiemian/Shop/BackStart");
        shop.shouyinji = findbt("Canvas/zhujiemian/Shop/shouyinji");
        shop.jiasu = findbt("Canvas/zhujiemian/Shop/jiasu");
        shop.chugui = findbt("Canvas/zhujiemian/Shop/chugui");
        shop.call = findbt("Canvas/zhujiemian/Shop/dianhua");
        shop.TG = findbt("Canvas/zhujiemian/Shop/TG");
        shop.TG_number = GameObject.Find("Canvas/zhujiemian/Shop/TG/Text").GetComponent<Text>();
        // The trial card count is read from ArcClass once here and is afterwards updated only by
        // buyTG.
        shop.TG_number.text = ArcClass.ReturnTG().ToString();
        shop.back.onClick.AddListener(delegate ()
        {
            // Back leaves the shop for the start screen and also hides the confirm panel.
            exitshop(1);
        });
        shop.shouyinji.onClick.AddListener(delegate ()
        {
            buy_shop(0);
        });
        shop.jiasu.onClick.AddListener(delegate ()
        {
            buy_shop(1);
        });
        shop.chugui.onClick.AddListener(delegate ()
        {
            buy_shop(2);
        });
        shop.call.onClick.AddListener(delegate ()
        {
            buy_shop(3);
        });
        shop.TG.onClick.AddListener(delegate ()
        {
            buyTG();
        });
        shop.shopface = GameObject.Find("Canvas/zhujiemian/Shop/Imageshop");
        shop.exitshopface = findbt("Canvas/zhujiemian/Shop/Imageshop/Button");
        shop.OK = findbt("Canvas/zhujiemian/Shop/Imageshop/OK");
        // The confirm panel starts hidden and is opened by buy_shop.
        shop.shopface.SetActive(false);
        shop.exitshopface.onClick.AddListener(delegate ()
        {
            exitshop(0);
        });
        shop.moneytxt = GameObject.Find("Canvas/zhujiemian/Shop/Text").GetComponent<Text>();
    }
    // 购买商店物品
    void buy_shop(int i)
    {
        // Opens the confirm panel with the item's picture and binds OK to that item and its price:
        // 0 shouyinji 2000, 1 jiasu 4000, 2 chugui 6000, 3 call 8000. OK's listeners are cleared
        // first, so it buys only the item shown now.
        shop.shopface.SetActive(true);
        shop.OK.onClick.RemoveAllListeners();
        if (i == 0)
        {
            GiveImage(shop.shopface, "UI/newUI/shouyinqueding");
            shop.OK.onClick.AddListener(delegate ()
            {
                buy_order(0, 2000);
            });
        }
        if (i == 1)
        {
            GiveImage(shop.shopface, "UI/newUI/Salver");
            shop.OK.onClick.AddListener(delegate ()
            {
                buy_order(1, 4000);
            });
        }
        if (i == 2)
        {
            GiveImage(shop.shopface, "UI/newUI/Inventory");
            shop.OK.onClick.AddListener(delegate ()
            {
                buy_order(2, 6000);
            });
        }
        if (i == 3)
        {
            GiveImage(shop.shopface, "UI/newUI/phone");
            shop.OK.onClick.AddListener(delegate ()
            {
                buy_order(3, 8000);
            });
        }
        RefreshMoney();
    }
    //购买体验卡
    void buyTG()
    {

        // Needs at least 10 money. The label shows the count ArcClass.buyTG returns, and then 10
        // is taken.
        if (ArcClass.ReturnMoney() > 10 || ArcClass.ReturnMoney() == 10)
        {
            int a = ArcClass.buyTG();
            shop.TG_number.text = a.ToString();
            ArcClass.addmoney(-10);
        }
        RefreshMoney();
    }
    // 购买商品操作
    void buy_order(int i, int p)
    {
        // Money is read once. The item's ArcClass buy method runs only if moneys is at least p,
        // and p is deducted only when that method returns 1. With 2500 money, i = 0 and p = 2000,
        // a return of 1 leaves 500; with 1999 nothing happens.
        int moneys = ArcClass.ReturnMoney();
        if (i == 0)
        {
            if (moneys > p || moneys == p)
            {
                int a = ArcClass.buyPlayrobot();
                if (a == 1)
                {
                    ArcClass.addmoney(-p);
                    print("OK");
                }
            }

        }
        if (i == 1)
        {
            if (moneys > p || moneys == p)
            {
                int a = ArcClass.buyJiasu();
                if (a == 1)
                {
                    ArcClass.addmoney(-p);
                    print("OK");
                }
            }

        }
        if (i == 2)
        {
            if (moneys > p || moneys == p)
            {
                int a = ArcClass.buycabinetpri();
                if (a == 1)
                {
                    ArcClass.addmoney(-p);
                    print("OK");
                }
            }
        }
        if (i == 3)
        {
            if (moneys > p || moneys == p)
            {
                int a = ArcClass.buyCallshop();
                if (a == 1)
                {
                    ArcClass.addmoney(-p);
                    print("OK");
                }
            }
        }
        // Whatever the outcome, the confirm panel closes with OK's listeners cleared, and the
        // money and sold markers are redrawn.
        exitshop(0);
        RefreshMoney();
    }
    // 退出商店操作
    void exitshop(int i)
    {
        // 0 clears OK's listeners and 1 goes to the start screen; both hide the confirm panel.
        if (i == 0)
        {
            shop.OK.onClick.RemoveAllListeners();
        }
        if (i == 1)
        {
            go(0);
        }
        shop.shopface.SetActive(false);
    }
    // 刷新金币
    void RefreshMoney()
    {
        int moneys = ArcClass.ReturnMoney();
        shop.moneytxt.text = moneys.ToString();
        // Each item ArcClass reports as owned (value 1) gets its sold image and loses its
        // listeners, so it cannot be bought again. This runs on every refresh, so the buttons
        // match ownership after each purchase.
        if (ArcClass.ReturnRobot() == 1)
        {
            GiveImage(shop.shouyinji, "UI/newUI/daoju_shouyinji_sold");
            shop.shouyinji.onClick.RemoveAllListeners();
        }
        if (ArcClass.ReturnJiasu() == 1)
        {
            GiveImage(shop.jiasu, "UI/newUI/daoju_canpan_sold");
            shop.jiasu.onClick.RemoveAllListeners();
        }
        if (ArcClass.Returncabinetpri() == 1)
        {
            GiveImage(shop.chugui, "UI/newUI/daoju_cunhuo_sold");
            shop.chugui.onClick.RemoveAllListeners();
        }
        if (ArcClass.ReturnCallshop() == 1)
        {
            GiveImage(shop.call, "UI/newUI/daoju_dianhua_sold");
            shop.call.onClick.RemoveAllListeners();
        }
    }
    // 查找前往商店以及返回初始界面 页面的切换
    void lookfor_back_shop()
    {
        gotoshop = new Button[2];
        backstart = findbt("Canvas/zhujiemian/xuanguan/BackStart");
        gotoshop[0] = findbt("Canvas/zhujiemian/xuanguan/GotoShop");
        gotoshop[1] = findbt("Canvas/zhujiemian/shart_bg/shop");

        gotoshop[0].onClick.AddListener(delegate ()
        {
            go(3);
        });
        gotoshop[1].onClick.AddListener(delegate ()
        {
            go(3);
        });
        backstart.onClick.AddListener(delegate ()
        {
            go(0);
        });

        // 页面切换
        qianhou = new Button[2];
        qianhou[0] = findbt("Canvas/zhujiemian/xuanguan/NE");
        qianhou[1] = findbt("Canvas/zhujiemian/xuanguan/QE");

        qianhou[0].onClick.AddListener(delegate ()
        {
            qiehuan(0);
        });
        qianhou[1].onClick.AddListener(delegate ()
        {
            qiehuan(1);
        });

        page = new GameObject[3];
        page[0] = GameObject.Find("Canvas/zhujiemian/xuanguan/page0");
        page[1] = GameObject.Find("Canvas/zhujiemian/xuanguan/page1");
        page[2] = GameObject.Find("Canvas/zhujiemian/xuanguan/page2");
        // The level select starts on page 0.
        qianhoujishu = 0;
        page[0].SetActive(true);
        page[1].SetActive(false);
        page[2].SetActive(false);
    }
    // 查找关卡
    private void lookforguanqia()
    {
        // The array length of 62 matches the three loops' ranges, and guanqia_jiesuan walks the
        // whole array.
        guanqia = new Button[62];
        for (int i = 0; i < 24; i++)
        {
            guanqia[i] = findbt("Canvas/zhujiemian/xuanguan/page0/" + i);

        }
        for (int j = 24; j < 48; j++)
        {
            guanqia[j] = findbt("Canvas/zhujiemian/xuanguan/page1/" + j);

        }
        for (int q = 48; q < 62; q++)
        {
            guanqia[q] = findbt("Canvas/zhujiemian/xuanguan/page2/" + q);

        }
    }
    // 关卡解锁
    public void guanqia_jiesuan()
    {
        // The first a buttons are unlocked. With a = 3, buttons 0, 1 and 2 get the unlocked image,
        // a listener and the labels "1", "2" and "3". Every other button gets the locked image, a
        // hidden label and no listener. Listeners are cleared first because this runs on every
        // visit to the level select.
        int a = ArcClass.ReturnPassgame();
        for (int i = 0; i < guanqia.Length; i++)
        {
            if (i < a)
            {
                guanqia[i].onClick.RemoveAllListeners();
                // obj is declared in each iteration so that each listener starts its own level.
                GameObject obj = guanqia[i].gameObject;
                guanqia[i].onClick.AddListener(delegate ()
                {
                    gotogame(obj);
                });
                GiveImage(guanqia[i], "UI/newUI/jiesuo_tubiao");
                // Each level button needs a child named "Text" with a Text component.
                Text a1 = obj.transform.FindChild("Text").GetComponent<Text>();
                a1.gameObject.SetActive(true);
                a1.text = (i+1).ToString();
            }
            else
            {
                GameObject obj = guanqia[i].gameObject;
                guanqia[i].onClick.RemoveAllListeners();
                GiveImage(guanqia[i], "UI/newUI/weijiesuo");
                Text a1 = obj.transform.FindChild("Text").GetComponent<Text>();
                a1.gameObject.SetActive(false);
            }

        }
    }
    //开始游戏
    void gotogame(GameObject gg)
    {
        // The button's name is its zero-based index, so the level id sent is one higher: button
        // "0" starts level 1. The id goes to a "letgo" method on the Main Camera object through
        // SendMessage, and then the game screen is shown.
        int id = int.Parse(gg.name);
        id++;
        GameObject.Find("Main Camera").SendMessage("letgo", id);
        this.go(2);
    }
    // 切换页面
    void qiehuan(int i)
    {
        if (i == 0)
            qian();
        if (i == 1)
            hou();
    }
    // 往前翻页
    void qian()
    {
        // Forward cycles through pages 0, 1 and 2 and wraps back to 0.
        if (qianhoujishu == 0)
        {
            page[0].SetActive(false);
            page[1].SetActive(true);
            page[2].SetActive(false);
            qianhoujishu = 1;
        }
        else if (qianhoujishu == 1)
        {
            page[0].SetActive(false);
            page[1].SetActive(false);
            page[2].SetActive(true);
            qianhoujishu = 2;
        }
        else if (qianhoujishu == 2)
        {
            page[0].SetActive(true);
            page[1].SetActive(false);
            page[2].SetActive(false);
            qianhoujishu = 0;
        }

    }
    // 向后翻页
    void hou()
    {
        // Backward runs the other way: 0 to 2, 2 to 1 and 1 to 0.
        if (qianhoujishu == 0)
        {
            page[0].SetActive(false);
            page[1].SetActive(false);
            page[2].SetActive(true);
            qianhoujishu = 2;
        }
        else if (qianhoujishu == 1)
        {
            page[0].SetActive(true);
            page[1].SetActive(false);
            page[2].SetActive(false);
            qianhoujishu = 0;
        }
        else if (qianhoujishu == 2)
        {
            page[0].SetActive(false);
            page[1].SetActive(true);
            page[2].SetActive(false);
            qianhoujishu = 1;
        }
    }
}
