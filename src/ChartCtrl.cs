/*
 * Runs the five customer slots of the ordering screen. Init_Char must run first: it finds, by
 * fixed scene paths, each slot's order button, portrait, mood image, star panel and coin button,
 * plus the shared recipe panel, and hides them all. When a customer arrives, Init_bt_IM splits the
 * order string into a dish and up to four ingredients, stores them in food, shows the slot and
 * loads a random set of mood textures. Clicking an order button opens the recipe panel, except for
 * four drink codes, which pay out at once. Coin buttons credit money through GoGame. Every array
 * is indexed by slot 0–4.
 */
using UnityEngine;
using UnityEngine.UI;

//消费者信息控制
public class ChartCtrl : ButtonClass
{
    /// <summary>
    /// Order buttons, one per slot. Each button's GameObject name is its slot digit, and
    /// GodNeedCtrl parses that name back to an index.
    /// </summary>
    private Button[] GodNeeds = null;

    private GameObject[] godimage = null;

    private GameObject[] Charte=null;//当前顾客心态控制界面

    private GameObject[] xing = null;//星界面控制

    //角色
    private CharFood[] food = null;


    /// <summary>
    /// Four mood textures per slot. lookforal refills them every time Charmove shows a customer.
    /// </summary>
    private MdAlter[] AlterCtrl = null;

    /// <summary>
    /// Recipe panel handles: the root pat, the dish image food, and four ingredient images.
    /// </summary>
    private FoodPeifang peifangima = default(FoodPeifang);

    private Button[] money = null;
    /// <summary>
    /// True while a slot's coin button waits to be clicked. isexit reads these flags.
    /// </summary>
    private bool[] moneybl = null;

    private Button closepei=null;//菜谱返回

    void Start () {
        
	}

    void Update () {

    }
    //角色数据信息初始化
    public void Init_Char()
    {
        LookforChar();
        LookforPei();

        lookformoney();
    }
    /// <summary>
    /// The order string has the form dish@ing/ing/... For example, "X@a/b/c" gives foodname "X" and
    /// idname[0..2] = a, b, c. idname[3].food stays null, so Openpei hides that ingredient image.
    /// Only four ingredient entries fit.
    /// </summary>
    public void Init_bt_IM(int id, string name)
    {
        GodNeeds[id].gameObject.SetActive(true);

        //串拆分

        string[] a = name.Split('@');

        food[id].foodname = a[0];
        a = a[1].Split('/');
        // A fresh array resets all four entries to null, so a shorter order does not keep the
        // previous customer's ingredients.
        food[id].idname = new charfoods[4];
        for (int i = 0; i < a.Length; i++)
        {
            food[id].idname[i].food = a[i];
        }

        // This Charmove overload loads a new random texture set and shows the happy face. The
        // other overload shows the star panel and portrait.
        Charmove(Charte[id], id);
        Charmove(xing[id], godimage[id]);
        geiimage(id);
    }

    

    /// <summary>
    /// Goder.dierci calls this overload to put a new customer in a slot that is still showing. It
    /// does not reload mood textures or show the star panel, so the slot keeps its current look and
    /// only the order and button image change.
    /// </summary>
    public void Init_bt_IM(int id, string name,int x)
    {
        GodNeeds[id].gameObject.SetActive(true);
        godimage[id].SetActive(true);

        //串拆分

        string[] a = name.Split('@');

        food[id].foodname = a[0];
        a = a[1].Split('/');
        food[id].idname = new charfoods[4];
        for (int i = 0; i < a.Length; i++)
        {
            food[id].idname[i].food = a[i];
        }
        geiimage(id);
    }

    /// <summary>
    /// Coin buttons must be named 0–4 because moneybutton parses the name as the slot index.
    /// </summary>
    void lookformoney()
    {
        money = new Button[5];
        moneybl = new bool[5];
        for (int i = 0; i < 5; i++)
        {
            money[i] = findbt("Canvas/1jijiemian/xiafang/Money/"+i);
            money[i].gameObject.SetActive(false);
            moneybl[i] = false;
        }
    }

    /// <summary>
    /// Returns true only when no slot has an uncollected coin. Goder checks this before ending the
    /// level, so the result waits until every coin has been claimed.
    /// </summary>
    public bool isexit()
    {
        bool i = true;
        for (int id = 0; id < 5;id++ )
        {
            if (moneybl[id])
            {
                i = false;
            }
        }
        return i;
    }
    

    //查找菜谱界面所需组件
    void LookforPei()
    {
        closepei = findbt("Canvas/2jijiemian/hanbao_list/Button");
        // The close button only hides and resets the panel through Clearpei.
        closepei.onClick.AddListener(delegate() { Clearpei(); });

        peifangima.foods = new foodpei[4];
        peifangima.pat = GameObject.Find("Canvas/2jijiemian/hanbao_list");
        peifangima.food = findim("Canvas/2jijiemian/hanbao_list/0");

        peifangima.foods[0].foodname = findim("Canvas/2jijiemian/hanbao_list/1");
        peifangima.foods[1].foodname = findim("Canvas/2jijiemian/hanbao_list/2");
        peifangima.foods[2].foodname = findim("Canvas/2jijiemian/hanbao_list/3");
        peifangima.foods[3].foodname = findim("Canvas/2jijiemian/hanbao_list/4");

        // The panel starts hidden with empty images.
        Clearpei();
    }

    //菜谱界面清空
    public void Clearpei()
    {
        // All four ingredient images are re-enabled because Openpei hides the unused ones. Without
        // this step, a later order with more ingredients would show only some of them.
        peifangima.pat.SetActive(false);
        peifangima.food.sprite = null;
        peifangima.foods[0].foodname.sprite = null;
        peifangima.foods[1].foodname.sprite = null;
        peifangima.foods[2].foodname.sprite = null;
        peifangima.foods[3].foodname.sprite = null;
        for (int i = 0; i < 4; i++)
        {
            peifangima.foods[i].foodname.gameObject.SetActive(true);
        }
    }
    //打开菜谱界面
    void Openpei(int i)
    {

        // The four drink codes skip the recipe panel. The payout is GoGame.YLmoney(i), which is
        // the customer's id. The coin is shown, and GoGame.dierci at once gives the same slot a
        // new non-drink order.
        if (food[i].foodname == "KF" || food[i].foodname == "XB"||food[i].foodname=="QL"||food[i].foodname=="KL")
        {
            Debug.Log("YL");
            int x = GoGame.YLmoney(i);
            showmoney_yl(i, x);
            GoGame.dierci(i);
            return;
        }
        peifangima.pat.SetActive(true);
        GiveImage(peifangima.food, "UI/chengping/" + food[i].foodname);
        for (int j = 0; j < 4; j++)
        {
            
            // A null entry means the order had fewer than four ingredients.
            if (food[i].idname[j].food != null)
            {
                GiveImage(peifangima.foods[j].foodname, "UI/tiaoliao/" + food[i].idname[j].food);
            }
            else if (food[i].idname[j].food == null)
            {
                 peifangima.foods[j].foodname.gameObject.SetActive(false);
            }
        }
    }


    //角色信息初始化
    void LookforChar()
    {
        // GameObject.Find only returns active objects, so every slot object must be active in the
        // scene when Init_Char runs. Each one is hidden right after it is looked up.
        GodNeeds = new Button[5];//菜按钮
        godimage = new GameObject[5];//星

        Charte = new GameObject[5];//角色情绪界面
        xing = new GameObject[5];
        food = new CharFood[5];


        AlterCtrl = new MdAlter[5];

        for (int i = 0; i < 5; i++)
        {
            string Godname = "Canvas/1jijiemian/juese/Image" + i.ToString() + "/" + i.ToString();
            GodNeeds[i] = findbt(Godname);
            // Capturing aa per iteration makes each listener pass its own button. Capturing the
            // shared loop variable i would not do that.
            GameObject aa = GodNeeds[i].gameObject;
            GodNeeds[i].onClick.AddListener(delegate() { GodNeedCtrl(aa); });
            Godname = "Canvas/1jijiemian/Chartect/" + i.ToString();
            Charte[i] = GameObject.Find(Godname);
            GodNeeds[i].gameObject.SetActive(false);
            Charte[i].SetActive(false);
            // Starts every slot's order record empty.
            ClearCharfood(ref food[i]);
        }

        for (int i = 0; i < 5; i++)
        {
            string a = "Chartect/" + i.ToString();
            xing[i] = GameObject.Find(a);
            xing[i].SetActive(false);
        }

        for (int i = 0; i < 5; i++)
        {
            string a = "Canvas/1jijiemian/juese/Image" + i.ToString();
            godimage[i] = GameObject.Find(a);
            godimage[i].SetActive(false);
        }
    }

    //选择按钮
    void GodNeedCtrl(GameObject bt)
    {
        // This works only because the button name is a plain digit.
        int i = int.Parse(bt.name);
        Openpei(i);
    }
    void ClearCharfood(ref CharFood fd)
    {
        fd.foodname=null;
        fd.idname = new charfoods[4];
        for (int i = 0; i < 4; i++)
        {
            fd.idname[i].food = null;
        }
    }

    //赋予图片
    void geiimage(int id)
    {
        string str = "UI/chengping/" + food[id].foodname;
        GiveImage(GodNeeds[id], str);
    }

    void Charmove(GameObject player,int id)
    {
        lookforal(id);
        player.SetActive(true);
        // mdalter[0] is the happy face, because mood.happy is 0 and UpdateTex indexes the array by
        // mood.
        player.GetComponent<RawImage>().material.mainTexture = AlterCtrl[id].mdalter[0];
    }

    void Charmove(GameObject xing, GameObject im)
    {
        xing.SetActive(true);
        im.SetActive(true);
    }
    //动画
    void MoodAlter(int i,mood md)
    {

    }
   

    


    //人物动画
    void lookforal(int id)
    {
        // Random.Range with ints excludes the upper bound, so this picks folder 0–6. Each folder
        // is loaded as four textures, 0–3.
        string st = "Textrue/" + Random.Range(0,7).ToString();
        AlterCtrl[id].mdalter = new Texture[4];
        for (int i = 0; i < 4;i++ )
        {
            AlterCtrl[id].mdalter[i] =  Resources.Load(st + "/" + i.ToString()) as Texture;
        }
    }

    //替换人物表情
    public void UpdateTex(int id ,mood md_class)
    {
        // The cast uses the mood value as the index. Only happy, impatient, indignation and feed
        // (0–3) fall inside the four loaded textures.
        Charte[id].GetComponent<RawImage>().material.mainTexture = AlterCtrl[id].mdalter[(int)md_class];
    }

    public void CloseChart(int x)
    {
        // Hides a single slot but keeps its order data and any pending coin.
        GodNeeds[x].gameObject.SetActive(false);
        Charte[x].SetActive(false);
        xing[x].SetActive(false);
        godimage[x].SetActive(false);
    }

    public void Exit()
    {
        // Full reset of all slots: it also clears the order data and drops pending coins.
        for (int i = 0; i < 5; i++)
        {
            GodNeeds[i].gameObject.SetActive(false);
            Charte[i].SetActive(false);
            xing[i].SetActive(false);
            ClearCharfood(ref food[i]);
            godimage[i].SetActive(false);
            money[i].gameObject.SetActive(false);
            moneybl[i] = false;
        }
    }

    public void showmoney(int p,int s)
    {
            money[p].gameObject.SetActive(true);
            // Earlier listeners are removed, so a reused coin button pays only this amount s,
            // once.
            money[p].onClick.RemoveAllListeners();
            GameObject aa = money[p].gameObject;
            money[p].onClick.AddListener(delegate() { moneybutton(aa,s); });
        moneybl[p] = true;
    }


    public void showmoney_yl(int p, int s)
    {
        money[p].gameObject.SetActive(true);
        money[p].onClick.RemoveAllListeners();
        GameObject aa = money[p].gameObject;
        // With the robot, payment happens at once and GoGame.add shows the coin for 0.5 s before
        // ListMoney hides it. Without the robot, the player must click the coin.
        if (ArcClass.hasrobot())
        {
            moneybutton_yl(aa, s);
            GoGame.add(p);
        }
        else
        {
      money[p].onClick.AddListener(delegate() { moneybutton_yl(aa, s); });
        moneybl[p] = true;
        }
    }


    void moneybutton(GameObject name,int s)
    {
        // Credits both the round total and the saved money, clears the pending flag and refreshes
        // the text and slider. Then mon_gai frees the customer in Goder and decrements its count.
        GoGame.Addbenju(s);
        ArcClass.Addmoney(s);
        name.SetActive(false);
        int i = int.Parse(name.name);
        moneybl[i] = false;

        GoGame.moneytext();

        GoGame.moneyslider();

        GoGame.mon_gai(i);
    }

    void moneybutton_yl(GameObject name, int s)
    {
        // Same crediting as moneybutton but without mon_gai, because dierci has already placed a
        // new customer in this slot.
        GoGame.Addbenju(s);
        ArcClass.Addmoney(s);
        name.SetActive(false);
        int i = int.Parse(name.name);
        moneybl[i] = false;

        GoGame.moneytext();

        GoGame.moneyslider();
    }

    /// <summary>
    /// ShowLis and Showguan are the show and hide halves of GoGame's timed coin display.
    /// </summary>
    public void ShowLis(int p)
    {
        money[p].gameObject.SetActive(true);
    }

    public void Showguan(int p)
    {
        money[p].gameObject.SetActive(false);
    }
}
