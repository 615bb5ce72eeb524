/*
 * Drives the in-game screen of a sandwich-making game: it finds its widgets by scene path, wires
 * their click handlers, and keeps per-level counts of ingredients, the six-slot preview of the
 * sandwich being built, the cooking timer and the ingredient order phone. Init_U must run once
 * before Gameing, which resets all of this for a level, and an outside caller is expected to call
 * Cheng and jiecheng every frame to drive the timers. Clicks on ingredients go through makd into
 * MakeFood and the preview, the Make button starts a cook timer that ends in chengping, and orders
 * run from Addgoods or addgoodl through Free_or_Buy to addfoodnumber. Game state such as money,
 * menus and pausing lives in GoGame and ArcClass, which this class only calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_Button : ButtonClass {
	//进度条
	Slider moneyslider;
	//食材背包
	Button[] FoodButton;
    /// <summary>
    /// Stock left of each ingredient, indexed by the Myfoodshi value of its name; set to 15 by
    /// Init_Number at level start and refilled to NumberZoer.
    /// </summary>
    int[] FoodNumber;
    Image[] makefood;
	/// <summary>
	/// Count of filled preview slots, which is also the index of the next free slot in makefood.
	/// </summary>
	int makefoodid;
    Image productfood;
    Image productfoodp;
	Button[] makedele;
	//每10个菜单页切换
	Button[] NextPage;
	GameObject[] NextGamePages;
	bool NextGamePages0bl;
	bool NextGamePages1bl;
	//退出键
	Button exit;
	//订购
	Button[] CallBut;
    /// <summary>
    /// Amount an ingredient is refilled to: 20 when ArcClass.Returncabinetpri reports 1, otherwise
    /// 15.
    /// </summary>
    int NumberZoer;
    /// <summary>
    /// Seconds left before the sandwich being cooked is finished; set by rototime.
    /// </summary>
    float Jiasutime;
	string fodname;
	/// <summary>
	/// True while a sandwich is cooking, which blocks starting another one in makebutton.
	/// </summary>
	bool fodbol;
	float fodtime;
	Text moneytxt;
	GameObject CallGround;
	GameObject CallFace;
	Button[] FreeBuy;
	Button closecall;
	Text buytxt;
	ArrayList goodslist;
	Button opngoods;
	/// <summary>
	/// Per order button, true means not selected; Addgoods flips it on each click and ExitCall sets
	/// it back to true.
	/// </summary>
	bool[] goodsbl;
	bool CallPhone;
	/// <summary>
	/// freebl and freetime form a pending delivery: while freebl is true, Cheng counts freetime
	/// down and then refills, and OpenCallGoods refuses to open.
	/// </summary>
	bool freebl;
	float freetime;
	/// <summary>
	/// Number of non-"yl" cookbook entries seen by lookforCall; Gameing sets it to 0 first because
	/// lookforCall only increments it.
	/// </summary>
	int youxiao;
	string youxiaostr;
	//营养
	Image[] ylage;
	//结算
	GameObject JSground;
	Text JStxt;
	Button OKexit;
	Slider Gametime;
	GameObject pauseface;
	Button[] pausebutton;
	Text[] ben_pass;
	Text passtex;
	Text TG_number;
	GameObject tx;
	GameObject momo;
	/// <summary>
	/// Per order button, true once langfeio has disabled it; such buttons stay grey through
	/// ExitCall and addgoodl until Gameing clears the flags.
	/// </summary>
	bool[] langfei;
	/// <summary>
	/// Price of the current order in the phone panel, summed by Addgoods or set by addgoodl and
	/// reset to 0 whenever the panel closes.
	/// </summary>
	int calljiage;
	//解锁界面
	GameObject jiesuoground;
	GameObject[] jiesuoface;
	Image[] jiesuofood;
	GameObject shibaoground;
	Button[] fhcz;
	Text[] benpass;
	/// <summary>
	/// When true, jiecheng counts jietime down from 2 seconds and then calls jsck.
	/// </summary>
	bool jie;
	float jietime;
	//暂停界面
	void lookforpause(){
		pauseface=GameObject.Find("Canvas/Pause");
		pausebutton=new Button[4];
		pausebutton[0]=findbt("Canvas/Pause/start");
		pausebutton[1]=findbt("Canvas/Pause/cz");
		pausebutton[2]=findbt("Canvas/Pause/jx");
		pausebutton[3]=findbt("Canvas/Pause/over");
		//文字
		ben_pass=new Text[2];
		ben_pass[0]=GameObject.Find("Canvas/Pause/ben").GetComponent<Text>();
		ben_pass[1]=GameObject.Find("Canvas/Pause/pass").GetComponent<Text>();
		//按键添加
		pausebutton[0].onClick.AddListener(()=>{
			pausebt(0);
		});
		pausebutton[1].onClick.AddListener(()=>{
			pausebt(1);
		});
		pausebutton[2].onClick.AddListener(()=>{
			pausebt(2);
		});
		pausebutton[3].onClick.AddListener(()=>{
			pausebt(3);
		});
		pauseface.SetActive (false);
	}
	/// <summary>
	/// Shared by the pause panel and the fail panel (whose two buttons map to 0 and 1). 0 calls
	/// GoGame.Exit(0), 1 sends "chongzhi" to the Main Camera, and 2 and 3 both resume with
	/// GoGame.jixu; 0 and 1 also hide the fail panel.
	/// </summary>
	void pausebt(int x){
		if (x == 0) {
			pauseface.SetActive (false);
			GoGame.Exit (0);
			shibaoground.SetActive (false);
		}
		if (x == 1) {
			GameObject main = GameObject.Find ("Main Camera");
			pauseface.SetActive (false);
			main.SendMessage ("chongzhi");
			shibaoground.SetActive (false);
		}

		if (x == 2) {
			pauseface.SetActive (false);
			GoGame.jixu ();
		}
		if (x == 3) {
			pauseface.SetActive (false);
			GoGame.jixu ();
		}
	}
	void Start () {	}
	
	
	void Update () {	}
	//初始化游戏界面
	public void Init_U(){
		returnShop ();
		Init_button();
		lookforpause ();
		lookjiesuoctrl ();
		lookforshibai ();
	}
	//以下是游戏开始后的业务
	public void Gameing(int gq)
	{
		// Resets everything one level uses; must follow Init_U because it touches the widgets
		// found there.
		rototime ();
		diuqi ();
		returnShop ();
		youxiao = 0;
		fodbol = false;
		freebl = false;
		calljiage = 0;
		// Uses the old makefoodid to clear only the filled preview slots, so it must run before
		// Init_Number sets makefoodid to 0.
		ClearMakefood ();
		//查看点餐小城间是否升级
		if (ArcClass.ReturnCallshop () == 1) {
			CallPhone = true;
		} else {
			CallPhone = false;
		}
        //设定食材的值
        Init_Number(15);
        //订购小程序
        giveimage(gq);
		// CallPhone was just read above, and lookforCall uses it to choose multi-pick (Addgoods)
		// or single-pick (addgoodl) handlers.
		lookforCall(gq);
        //营养标准
        giveyl(gq);
		passtex.text = gq.ToString ();
		//固定的元素
		TG_number.text = ArcClass.ReturnTG().ToString ();
		jie = false;
		jietime = 2;
		moneyslider.value = 1;
		//解锁界面请空
		langfei = new bool[19];
		for (int i = 0; i < langfei.Length; i++) {
			langfei [i] = false;
		}
		for (int j = 0; j < CallBut.Length; j++) {
			Image imbt = CallBut [j].GetComponent<Image> ();
			imbt.color = new Color32 (255, 255, 255, 255);
		}
		//释放结算界面
		OKexit.onClick.RemoveAllListeners ();
		//清除三明治界面
		NextGamePages0bl=false;
		// Both page flags start false, so the first page of each pair is shown and the second
		// hidden.
		NextGamePages1bl=false;
		NextGamePages[1].SetActive(NextGamePages0bl);
		NextGamePages[3].SetActive(NextGamePages1bl);
		NextGamePages[0].SetActive(!NextGamePages0bl);
		NextGamePages[2].SetActive(!NextGamePages1bl);
	}
	/// <summary>
	/// Meant to be called every frame; after jiesuo sets jie, the unlock panel stays for 2 seconds
	/// before jsck returns to the main screen.
	/// </summary>
	public void jiecheng(){
		if (jie == true) {
			jietime-=Time.deltaTime;
			if (jietime < 0) {
				jsck ();
			}
		}
	}
	//每帧的检测工作
	public void Cheng()
	{
		// Per-frame timers. When the cook timer passes zero, chengping shows the product and
		// rototime rearms the timer for the next cook.
		if (fodbol == true) {
			Jiasutime-=Time.deltaTime;
			if (Jiasutime < 0) {
				//订制食物完成
				chengping ();
				rototime ();
			}
		}
		if (freebl == true) {
			freetime-=Time.deltaTime;
			if (freetime < 0) {
				// The refill runs once, then freebl is cleared and the fast-delivery marker momo
				// hidden, so OpenCallGoods can open the phone again.
				addfoodnumber ();
				freetime = 0;
				freebl = false;
				momo.SetActive (false);
			}
		}
	}
	/// <summary>
	/// 0.5 seconds of cooking when ArcClass.ReturnJiasu reports 1, otherwise 1.5 seconds.
	/// </summary>
	void rototime(){
		if (ArcClass.ReturnJiasu () == 1) {
			Jiasutime =0.5f;
		} else {
			Jiasutime = 1.5f;
		}
	}
	//检测小程序是否升级
	void returnShop(){
		freetime = 0;
		// Any value other than 0 or 1 leaves CallPhone unchanged.
		if (ArcClass.ReturnCallshop () == 0) {
			CallPhone = false;
		} else if (ArcClass.ReturnCallshop () == 1) {
			CallPhone = true;
		}
		int i = ArcClass.Returncabinetpri ();
		// On -1 the method returns early, leaving NumberZoer at its previous value.
		if (i == -1) 
		{
			Debug.Log ("本地存档出错");
			return;
		}
		else if (i == 1) {
			NumberZoer = 20;
		} else {
			NumberZoer = 15;
		}
	}
	//查找结算界面
	void lookforjs(){
		JSground=GameObject.Find("Canvas/wc");
		OKexit = findbt ("Canvas/wc/Button");
		JStxt = GameObject.Find ("Canvas/wc/Text").GetComponent<Text> ();
		JSground.SetActive (false);
		momo = GameObject.Find ("Canvas/2jijiemian/Image");
		momo.SetActive (false);
	}
	//按钮的初始化
	void Init_button()
	{
		//进度条
		moneyslider=GameObject.Find("Canvas/1jijiemian/bg/Image/Money/Slider").GetComponent<Slider>();
		tx = GameObject.Find ("Canvas/ZZ");
		tx.SetActive (false);
		//退出符号
		exit = findbt ("Canvas/1jijiemian/Exit");
		passtex = GameObject.Find ("Canvas/1jijiemian/bg/Image/Customs/Text").GetComponent<Text> ();
		exit.onClick.AddListener (() => {
			gameexit();
		});
		//食材按钮
		FoodButton = new Button[19];
		FoodButton [0] = findbt ("Canvas/1jijiemian/hezi/zhu/H");
		FoodButton [1] = findbt ("Canvas/1jijiemian/hezi/hezi/J");
		FoodButton [2] = findbt ("Canvas/1jijiemian/hezi/hezi/Z");
		FoodButton [3] = findbt ("Canvas/1jijiemian/hezi/hezi/S");
		FoodButton [4] = findbt ("Canvas/1jijiemian/hezi/hezi/N");
		FoodButton [5] = findbt ("Canvas/1jijiemian/hezi/tiaoliao/P");
		FoodButton [6] = findbt ("Canvas/1jijiemian/hezi/hezi/D");
		FoodButton [7] = findbt ("Canvas/1jijiemian/hezi/hezi/X");
		FoodButton [8] = findbt ("Canvas/1jijiemian/hezi/hezi2/Q");
		FoodButton [9] = findbt ("Canvas/1jijiemian/hezi/zhu/F");
		FoodButton [10] = findbt ("Canvas/1jijiemian/hezi/tiaoliao/_ZJ");
		FoodButton [11] = findbt ("Canvas/1jijiemian/hezi/zhu/L");
		FoodButton [12] = findbt ("Canvas/1jijiemian/hezi/tiaoliao/M");
		FoodButton [13] = findbt ("Canvas/1jijiemian/hezi/tiaoliao/_ST");
		FoodButton [14] = findbt ("Canvas/1jijiemian/hezi/hezi2/YP");
		FoodButton [15] = findbt ("Canvas/1jijiemian/hezi/tiaoliao2/_K");
		FoodButton [16] = findbt ("Canvas/1jijiemian/hezi/hezi2/G");
		FoodButton [17] = findbt ("Canvas/1jijiemian/hezi/tiaoliao2/_C");
		FoodButton [18] = findbt ("Canvas/1jijiemian/hezi/tiaoliao2/_YJ");
		moneytxt = GameObject.Find ("Canvas/1jijiemian/bg/Image/Money/Text").GetComponent<Text> ();
		//制作照片
		makefood = new Image[6];
		// Six preview slots, Image0 to Image5, all hidden at start; makd refuses ingredients once
		// all six are used.
		for (int i = 0; i < makefood.Length; i++) {
			string str = "Canvas/1jijiemian/make/Image"+i.ToString();
			makefood [i] = findim (str);
			Closemakefoods (i);
		}
		productfood = findim ("Canvas/Image6/Image");
		productfoodp = findim ("Canvas/Image6");
		ClearImage (productfood);
		productfoodp.gameObject.SetActive (false);
        LookforMakedele();
		LookforNextButton ();
		//点菜按钮的初始化
		lookcallbt ();
		lookforjs ();
		Gametime=GameObject.Find("Canvas/1jijiemian/bg/Image/Slider").GetComponent<Slider>();
		TG_number = GameObject.Find ("Canvas/1jijiemian/hezi/zhu/TG/Text").GetComponent<Text>();
	}
    void lookforyl()
    {
        ylage = new Image[4];
        for(int i=0;i<4;i++)
        {
            string path = "Canvas/1jijiemian/hezi/yingliao/YL_" + i;
            ylage[i] = findim(path);
            ylage[i].gameObject.SetActive(false);
        }
    }

    //添加点击事件
    void addonClick()
    {
        for(int i=0;i<FoodButton.Length;i++)
        {
            GameObject obj = FoodButton[i].gameObject;
            FoodButton[i].onClick.AddListener(() =>
            {
                makd(obj);
            });
        }
    }
    /*
     * 设定点菜按钮：点菜按钮有后有点击词条
     */
    void lookcallbt(){
		CallBut = new Button[19];
		goodsbl = new bool[19];
		opngoods = findbt ("Canvas/1jijiemian/xiafang/Phone");
		opngoods.onClick.AddListener (() => {
			OpenCallGoods ();
		});
		// Each order button is found by the name of MyClass.foodshi value i, so CallBut[i] lines
		// up with that enum value; all start unselected.
		for (int i = 0; i < 19; i++) {
			MyClass.foodshi fds = (MyClass.foodshi)i;
			string str = "Canvas/2jijiemian/dianhua/" + fds.ToString ();
			CallBut [i] = findbt (str);
			goodsbl [i] = true;
		}
		CallGround=GameObject.Find("Canvas/2jijiemian/Panel");
		CallGround.SetActive (false);
		//确认与免费
		FreeBuy = new Button[2];
		FreeBuy[0]=findbt("Canvas/2jijiemian/dianhua/Free");
		FreeBuy[1]=findbt("Canvas/2jijiemian/dianhua/buy");
		FreeBuy[0].onClick.AddListener(()=>{
			Free_or_Buy(0);
		});
		FreeBuy[1].onClick.AddListener(()=>{
			Free_or_Buy(1);
		});
		closecall=findbt("Canvas/2jijiemian/dianhua/guan");
		closecall.onClick.AddListener (() => {
			ExitCall ();
		});
		// Label of the buy button.
		buytxt = FreeBuy [1].transform.Find ("Text").GetComponent<Text> ();
		CallFace = GameObject.Find ("Canvas/2jijiemian/dianhua");
		CallFace.SetActive (false);
		langfei = new bool[19];
		for (int i = 0; i < langfei.Length; i++) {
			langfei [i] = false;
		}
	}
    /*
     * 查找哪些食材是可以有点菜的：从菜单里查找能做的菜，然后又这道菜需要的食材做成点菜小面板 
     */
	void lookforCall(int q)
	{
		string[] fodid=GoGame.cookbook (q);
		for (int i = 0; i < fodid.Length; i++) 
		{
			// "yl" entries are skipped because they have no order button; giveyl handles them.
			if(fodid[i]!="yl")
			{
				youxiao++;
				int f=(int)Myfoodshi(fodid[i]);
				CallBut[f].gameObject.SetActive (true); 
				GameObject gamo = CallBut[f].gameObject;
				// The button's own scene name doubles as the sprite name under UI/tiaoliao.
				string str = "UI/tiaoliao/" + CallBut[f].name;
				GiveImage(CallBut[f],str);
				// Old listeners are removed first so a button reused across levels gets exactly
				// one handler.
				CallBut [f].onClick.RemoveAllListeners ();
				if (CallPhone) {
					CallBut [f].onClick.AddListener (() => {
						Addgoods (gamo);
					});
				}
				else{
					CallBut [f].onClick.AddListener (() => {
						addgoodl(gamo);
					});
				}
			}
		}
		// Hides buttons from index youxiao up to 18, where youxiao is the number of non-"yl"
		// entries counted above.
		if (youxiao < 19) {
			for(int i=youxiao;i<19;i++){
				CallBut [i].gameObject.SetActive (false);
			}
		}
	}
	void songhuo(){

	}
	void OpenCallGoods()
	{
		if (!freebl) {
			CallFace.SetActive (true);
			// Each opening starts an empty order list.
			goodslist = new ArrayList ();
			CallGround.SetActive (true);
		}
	}
	/// <summary>
	/// Multi-pick toggle. The price comes from the button's child Text through int.Parse, so a
	/// non-numeric label throws. For example, clicking a button priced 8 greys it, adds its name
	/// and raises calljiage from 0 to 8; clicking it again restores it and lowers calljiage back to
	/// 0.
	/// </summary>
	void Addgoods(GameObject cc)
	{
		int i = (int)Myfoodshi (cc.name);
		Image imbt = CallBut [i].GetComponent<Image> ();
		string str1 = cc.transform.FindChild ("Text").GetComponent<Text> ().text;
		int fei = int.Parse (str1);
		if (goodsbl [i]) {
			imbt.color = new Color32 (154, 154, 154, 255);
			goodsbl [i] = false;
			goodslist.Add (cc.name);
			calljiage += fei;
		} else {
			imbt.color = new Color32 (255, 255, 255, 255);
			goodslist.Remove (cc.name);
			goodsbl [i] = true;
			calljiage -= fei;
		}
	}
	/// <summary>
	/// Single pick: each click replaces the order list with this one name, greys only this button
	/// among the buttons langfei has not disabled, and sets calljiage to its price instead of
	/// adding to it. goodsbl is not touched here.
	/// </summary>
	void addgoodl(GameObject cc){
		goodslist = new ArrayList ();
		youxiaostr = cc.name;
		goodslist.Add (youxiaostr);
		int i = (int)Myfoodshi (youxiaostr);
		string str1 = cc.transform.FindChild ("Text").GetComponent<Text> ().text;
		int fei = int.Parse (str1);
		for (int j = 0; j < 19; j++) {
			Image imbt = CallBut [j].GetComponent<Image> ();
			if (!langfei [j]) {
				if (j != i) {
					imbt.color = new Color32 (255, 255, 255, 255);
				} else {
					imbt.color = new Color32 (154, 154, 154, 255);
				}
			}
		}
		calljiage = fei;
	}
	//点击免费或购买
	void Free_or_Buy(int i)
	{
		// Nothing happens when no goods are picked or the balance is below the base price. Option
		// 0 charges the base price and refills after 5 seconds. Option 1 charges 10 more and
		// refills after 0.5 seconds. For example, two goods priced 8 and 12 give calljiage 20, so
		// the fast order costs 30. GoGame.callmoney can still refuse the charge, and then the
		// panel closes through ExitCall with the price and the picks reset.
		if (calljiage == 0 || GoGame.ben () < calljiage) {
			Debug.Log (calljiage);
			Debug.Log (GoGame.ben ());
			return;
		}
		if (i == 0 && GoGame.callmoney(calljiage)) {
			freebl = true;
			freetime = 5;
			foodCD ();
			ExitCall ();
		}
		if (i == 1 && GoGame.callmoney(calljiage+10)) {
			freebl = true;
			freetime = 0.5f;
			foodCD ();
			ExitCall ();
			momo.SetActive (true);
		}
		// ExitCall does not empty goodslist, so after a successful order the list survives until
		// Cheng calls addfoodnumber to refill those items.
		calljiage = 0;
		ExitCall ();
	}
	/// <summary>
	/// Locks each ordered ingredient until delivery by removing its click handlers and greying it;
	/// addfoodnumber undoes both.
	/// </summary>
	void foodCD(){
		string[] cd = (string[])goodslist.ToArray (typeof(string));
		for (int i = 0; i < cd.Length; i++) {
			int k=(int)Myfoodshi (cd [i]);
			FoodButton [k].onClick.RemoveAllListeners ();
			Image imbt = FoodButton[k].GetComponent<Image> ();
			imbt.color = new Color32 (154, 154, 154, 255);
		}
	}
	void addfoodnumber(){
		if (goodslist.Count != 0) {
			string[] cd = (string[])goodslist.ToArray (typeof(string));
			for (int i = 0; i < cd.Length; i++) {
				int k = (int)Myfoodshi (cd [i]);
				Image imbt = FoodButton [k].GetComponent<Image> ();
				imbt.color = new Color32 (255, 255, 255, 255);
				GameObject go = FoodButton [k].gameObject;
				FoodButton [k].onClick.AddListener (() => {
					makd (go);
				});
				// Refill sets the stock to NumberZoer rather than adding to it: with the upgrade,
				// 3 left becomes 20.
				FoodNumber [k] = NumberZoer;
				//重新现实数量
				Text nums = FoodButton [k].transform.FindChild ("Text").GetComponent<Text> ();
				nums.text = FoodNumber [k].ToString ();
			}
		} else {
			Debug.Log ("数组是空的");
		}
	}
	//点餐关闭
	void ExitCall(){
		// Buttons disabled by langfeio keep their grey color and selection state.
		for (int i = 0; i < 19; i++) {
			if (!langfei [i]) {
				Image imbt = CallBut [i].GetComponent<Image> ();
				imbt.color = new Color32 (255, 255, 255, 255);
				goodsbl [i] = true;
			}
		}
		calljiage = 0;
		CallFace.SetActive(false);
		CallGround.SetActive(false);
	}

	//做菜面板的初始化：查找作菜图片
	void Closemakefoods(int i){
		makefood [i].gameObject.SetActive (false);
	}
	//刷新金钱
	public void RefreshMoney()
	{
		GoGame.moneytext ();
	}
	public void RefreshMoney(string x){
		moneytxt.text = x;
	}
	/// <summary>
	/// Make calls makebutton(1) and discard calls makebutton(2).
	/// </summary>
	void LookforMakedele()
	{
		makedele=new Button[2];
		makedele[0]=findbt("Canvas/1jijiemian/xiafang/Make");
        makedele[1] = findbt("Canvas/1jijiemian/xiafang/diuqi");
        makedele[0].onClick.AddListener(() =>
        {
            makebutton(1);
        });
        makedele[1].onClick.AddListener(() =>
        {
            makebutton(2);
        });
	}
	//查找食材的按钮
	void LookforNextButton(){
		// NextPage0 pages through the first pair of ingredient boxes (hezi, hezi2), NextPage1
		// through the second (tiaoliao, tiaoliao2).
		NextPage=new Button[2];
		NextPage[0]=findbt("Canvas/1jijiemian/xiafang/NextPage0");
		NextPage[1]=findbt("Canvas/1jijiemian/xiafang/NextPage1");
		NextPage[0].onClick.AddListener(()=>{
			NextPageCtrl(1);
		});
		NextPage[1].onClick.AddListener(()=>{
			NextPageCtrl(2);
		});
		NextGamePages=new GameObject[4];
		NextGamePages[0]=GameObject.Find("Canvas/1jijiemian/hezi/hezi");
		NextGamePages[1]=GameObject.Find("Canvas/1jijiemian/hezi/hezi2");
		NextGamePages[2]=GameObject.Find("Canvas/1jijiemian/hezi/tiaoliao");
		NextGamePages[3]=GameObject.Find("Canvas/1jijiemian/hezi/tiaoliao2");
		NextGamePages0bl=false;
		NextGamePages1bl=false;
		// Only the second page of each pair is hidden here; the first pages keep their scene state
		// until Gameing sets them.
		NextGamePages[1].SetActive(NextGamePages0bl);
		NextGamePages[3].SetActive(NextGamePages1bl);

	}



    void Init_Number(int x){
        FoodNumber = new int[19];
        for(int i=0;i<19;i++)
        {
            FoodNumber[i] = x;
        }
		makefoodid = 0;
    }
    /*
     * 添加食材的数量
     */
    void Add_Number(string[] list){
        for(int i=0;i<list.Length;i++){
            
        }
    }
    /// <summary>
    /// For example, with FoodNumber[i] at 1 and makefoodid at 2, a click sends the ingredient to
    /// MakeFood, drops the stock to 0, fills preview slot 2 and moves makefoodid to 3; another
    /// click on it is then ignored because the stock is 0.
    /// </summary>
    void makd(GameObject bt){
        int i =(int) Myfoodshi(bt.name);
        //判断食材是否用完
        // An ingredient past the six preview slots is not taken.
        if (FoodNumber[i]>0 && makefoodid < makefood.Length)
        {
            //食材加入汉堡
            MakeFood.AddHanber(Haner(i, bt.name));
            //减1
            FoodNumber[i] -= 1;
            //重新现实数量
            Text nums = bt.transform.FindChild("Text").gameObject.GetComponent<Text>();
            nums.text = FoodNumber[i].ToString();
			//制作选择展示栏添加食材
			Addfood(bt.name);
        }
        else{
            return;
        }

    }
    //初始化食材的图片
    void giveimage(int i){
        // Same cookbook as lookforCall: each non-"yl" entry shows its ingredient button with
        // image, count and a single makd handler, and k counts them.
        string[] fodid=GoGame.cookbook(i);
        int k=0;
        for (int q = 0; q < fodid.Length; q++)
        {
			if (fodid [q] == "yl") {
				//营养
				continue;
			} else {
				k++;
				int f = (int)Myfoodshi(fodid[q]);
				FoodButton[f].gameObject.SetActive(true);
				//现实食材图片
				GiveImage(FoodButton[f]);
				//现实食材数量
				Text nums=FoodButton[f].transform.FindChild("Text").gameObject.GetComponent<Text>();
				nums.text=FoodNumber[f].ToString();
				//添加食材点击事件
				FoodButton[f].onClick.RemoveAllListeners();
				GameObject bt = FoodButton[f].gameObject;
				FoodButton[f].onClick.AddListener(()=>{
					makd(bt);
				});
			}
		}
        // Buttons from index k up to 18 have their image and count cleared, their handlers removed
        // and are hidden.
        if (k < 19)
        {
            for (int q = k; q < 19; q++)
            {
				ClearImage (FoodButton[q]);
				Text nums=FoodButton[q].transform.FindChild("Text").gameObject.GetComponent<Text>();
				nums.text = null;
                FoodButton[q].onClick.RemoveAllListeners();
                FoodButton[q].gameObject.SetActive(false);
            }
		} 
    }

    /// <summary>
    /// Counts "yl" entries in the level's cookbook: one fills MyClass.ylstr with two codes, two
    /// fills it with four; zero or more than two leave it as it was.
    /// </summary>
    void giveyl(int g)
    {
        int yl = 0;
        string[] fodid=GoGame.cookbook(g);
        for (int q = 0; q < fodid.Length; q++)
        {
            if(fodid[q]=="yl")
            {
                yl++;
            }
        }
        if (yl==0)
        {
            return;
        }
        else 
        {
            if (yl== 1)
            {
                MyClass.ylstr = new string[2];
                MyClass.ylstr[0] ="KF";
                MyClass.ylstr[1] ="KL";
            }
            if (yl == 2)
            {
                MyClass.ylstr = new string[4];
                MyClass.ylstr[0] = "KF";
                MyClass.ylstr[1] = "KL";
				MyClass.ylstr[2] = "QL";
                MyClass.ylstr[3] = "XB";
            }
        }
    }
    void zanwu()
    {
        Debug.Log("隐藏不成功");
    }
    /*
     * 添加制作图片
     */
    void Addfood(string foodid){
		// Writes the next free slot, so the caller must first check makefoodid is below six, as
		// makd does.
		string str = "UI/tiaoliao/"+ foodid;
		makefood[makefoodid].gameObject.SetActive (true); 
		GiveImage (makefood [makefoodid],str);
		makefoodid++;
    }
    /*
     * 清除制作图片
     */
    void ClearMakefood(){
        // Only the filled slots, 0 to makefoodid - 1, are cleared.
        for (int i = 0; i < makefoodid; i++)
        {
            ClearImage(makefood[i]);
            makefood[i].gameObject.SetActive(false);
        }
        makefoodid = 0;
    }
	/*
	 * 解锁食材自动去掉
	 */
	void langfeio()
	{
		// MakeFood.langfei returns an ingredient name or null; a name disables that ingredient's
		// order button until the next Gameing.
		string fodname = MakeFood.langfei ();
		if (fodname!=null)
		{
			int i = (int)Myfoodshi (fodname);
			CallBut [i].onClick.RemoveAllListeners ();
			Image imbt = CallBut [i].GetComponent<Image> ();
			imbt.color = new Color32 (154, 154, 154, 255);
			langfei [i] = true;
			Debug.Log ((foodshi)i);
		}
	}
    /*
     * 工作为点击制作按钮和丢弃按钮，根据按钮不同进行工作
     */
	/*
	 * 制作和丢弃按钮
	 */
    void makebutton(int i)
    {
        //制作按钮
        if (i==1)
        {

            // Starts cooking only when the built sandwich matches one of the names from
            // GoGame.readfoods(5), nothing is cooking and no finished product is on show;
            // otherwise nothing starts. The built ingredients are cleared in both cases.
            string fodid = GoGame.makefood();
            string[] nameid = GoGame.readfoods(5);
            foreach (string s in nameid)
            {
                //如果选中的制作值是存在在菜单出的值，并且当前没有制作的食物
                if (s == fodid && !fodbol)
                {
					if (productfood.sprite == null) {
						fodname = null;
						fodname = s;
						fodbol = true;
						tx.SetActive(true);
					} else {
						Debug.Log (productfood.sprite.name);
					}
                }
            }

            GoGame.clearpei();
           
        }
        else if(i==2)
        {
			// Discard first lets langfeio disable an order button, then diuqi empties the preview,
			// the sandwich and the product.
			langfeio ();
            diuqi();
        }
    }
	//结算功能
	public void jiesuan(string str,int i)
	{
		// Shows the result text; the OK listener added here is removed by Gameing at the next
		// level.
		JSground.SetActive (true);
		JStxt.text = str;
		OKexit.onClick.AddListener (()=> {
			okex(i);
		});
		diuqi ();
	}
	/// <summary>
	/// Stops the unlock countdown and rearms it to 2 seconds before calling GoGame.isjiesuo.
	/// </summary>
	void okex(int i){
		JSground.SetActive (false);
		jietime = 2;
		jie = false;
		GoGame.isjiesuo (i);
		Debug.Log ("点击OK");
	}
	/*
	 * 汉堡制作
	 */
	void chengping()
	{
		// The finished product image comes from "UI/chengping/" plus the name picked in
		// makebutton; clearing fodbol lets a new cook start, but makebutton still waits for diuqi
		// to clear this sprite.
		tx.SetActive (false);
		productfoodp.gameObject.SetActive (true);
		GiveImage (productfood,"UI/chengping/"+fodname);
		ClearMakefood ();
		fodbol = false;
	}
    /*
     * 丢弃按钮
     */
    public void diuqi()
    {
        ClearMakefood();
        MakeFood.deletefood();
		productfoodp.gameObject.SetActive (false);
		// Clearing the sprite is what makebutton checks before allowing the next cook.
		productfood.sprite = null;
		tx.SetActive (false);
    }


    /*
     * 每10个菜换一页
     */
    void NextPageCtrl(int i){
		// Each flag records whether the second page of its pair is showing. Starting from false, a
		// click on pair 1 hides page 0, shows page 1 and sets the flag true; the next click
		// reverses it.
		if(i==1){
			NextGamePages[0].SetActive(NextGamePages0bl);
			NextGamePages[1].SetActive(!NextGamePages0bl);
			NextGamePages0bl=!NextGamePages0bl;
		}
		if(i==2){
			NextGamePages[2].SetActive(NextGamePages1bl);
			NextGamePages[3].SetActive(!NextGamePages1bl);
			NextGamePages1bl=!NextGamePages1bl;
		}
    }

	/*
	 * 添加原材料
	 */
	public void Addfoods(string name)
	{
		// Refills one ingredient to NumberZoer without touching its click handlers or color.
		int f = (int)Myfoodshi (name);
		FoodNumber [f] = NumberZoer;
		//重新现实数量
		Text nums = FoodButton [f].transform.FindChild ("Text").gameObject.GetComponent<Text> ();
		nums.text = FoodNumber [f].ToString ();
	}
	//游戏时间设定和结束设定
	public void GameTime(float t){
		Gametime.value = t;
	}
	//游戏暂停界面
	void gameexit(){
		//显示暂停界面,查值显示
		pauseface.SetActive (true);
		ben_pass [0].text = GoGame.ben ().ToString ();
		ben_pass [1].text = GoGame.pass ().ToString ();
		GoGame.zanting ();
	}
	public void ReshTG(int x){
		TG_number.text = x.ToString ();
	}
	//解锁界面
	public void jiesuo(string[] fei){
		// One unlock shows one centered image; two show side by side at x -450 and 450, with a
		// second entry "yl" shown as the KL image. Other lengths show only the background. In
		// every case jie starts the 2-second countdown in jiecheng.
		jiesuoground.SetActive (true);
		if (fei.Length == 1) {
			Debug.Log (fei [0]);
			jiesuoface [0].SetActive (true);
			GiveImage (jiesuofood [0], "UI/peiliao/" + fei [0]);
			jiesuoface [0].transform.localPosition=new Vector3(0f,10f,0f);
			jiesuoface [1].SetActive (false);
		} 
		else if(fei.Length==2) {
			if (fei [1] == "yl") {
				fei [1] = "KL";
			}
			Debug.Log (fei [0]);
			jiesuoface [0].SetActive (true);
			GiveImage (jiesuofood [0], "UI/peiliao/" + fei [0]);
			jiesuoface [0].transform.localPosition=new Vector3(-450f,10f,0f);
			Debug.Log (fei [1]);
			jiesuoface [1].SetActive (true);
			GiveImage (jiesuofood [1], "UI/peiliao/" + fei [1]);
			jiesuoface [1].transform.localPosition=new Vector3(450f,10f,0f);
		}
		jie = true;
	}
	void lookjiesuoctrl(){
		jiesuoground = GameObject.Find ("Canvas/1jijiemian/jiesuo0");
		jiesuoface = new GameObject[2];
		jiesuoface [0] = GameObject.Find ("Canvas/1jijiemian/jiesuo0/over0");
		jiesuoface [1] = GameObject.Find ("Canvas/1jijiemian/jiesuo0/over1");
		jiesuofood = new Image[2];
		jiesuofood [0] = jiesuoface [0].transform.FindChild ("Image").GetComponent<Image> ();
		jiesuofood [1] = jiesuoface [1].transform.FindChild ("Image").GetComponent<Image> ();
		closejiesuo ();
	}
	void closejiesuo(){
		jiesuoface [0].SetActive (false);
		jiesuoface [1].SetActive (false);
		jiesuoground.SetActive (false);
	}
	public void Exit(){
		closejiesuo ();
	}
	/// <summary>
	/// Expects at least two strings: the first for the "ben" label and the second for the "mud"
	/// label.
	/// </summary>
	public void shibai(string[] qq){
		shibaoground.SetActive (true);
		benpass [0].text = qq [0];
		benpass [1].text = qq [1];
		tx.SetActive (false);
	}
	void lookforshibai(){
		shibaoground = GameObject.Find ("Canvas/cz");
		fhcz = new Button[2];
		fhcz [0] = shibaoground.transform.Find ("fh").GetComponent<Button> ();
		fhcz [1] = shibaoground.transform.Find ("cz").GetComponent<Button> ();
		benpass = new Text[2];
		benpass [0] = shibaoground.transform.Find ("ben").GetComponent<Text> ();
		benpass [1] = shibaoground.transform.Find ("mud").GetComponent<Text> ();
		fhcz [0].onClick.AddListener (() => {
			pausebt (0);
		});
		fhcz [1].onClick.AddListener (() => {
			pausebt (1);
		});
		shibaoground.SetActive (false);
	}
	//回到主界面
	public void jsck()
	{
		// Reached from jiecheng after the countdown; closes the unlock panel and calls
		// GoGame.Exit(1).
		closejiesuo ();
		GoGame.Exit (1);
		jie = false;
		Debug.Log ("回到主界面");
	}
	//控制进度条
	public void monyslder(float i){
		// The slider runs the other way: an input of 0.25 shows 0.75.
		i = 1 - i;
		moneyslider.value = i;
	}
}
