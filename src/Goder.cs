/*
 * Holds the five customer slots (God) of the current level and its counters. init takes a level
 * number, loads the recipes and the seven-field config, and clears the slots. GodUpdate runs each
 * gameing frame: it spawns customers on a timer up to MaxNumber, advances each mood and acts on
 * the result. The level ends when no more customers are allowed, none are present and no coin is
 * waiting. benju is the round's earnings, and it is checked against Passclaim.
 */
using UnityEngine;


public class Goder : GodClass,IGod


{


    private int dangqiang;

    private God[] player = new God[5];
    private bool[] playerBL = new bool[5];

    private int Gametime;

    //新增参数
    bool robot;
    int benju;


    public void init(int q)
    {
        dangqiang = q;

        for (int i = 0; i < player.Length; i++)
        {
            player[i] = new God();
            player[i].p_zero();
            playerBL[i] = false;
            // Hides the UI for each slot as it is emptied.
            GoGame.CloseChart(i);
        }

        CookBook = GoGame.readfoods(q);

        // On missing recipes or config, init returns early and leaves the counters at their
        // earlier values.
        if (CookBook == null)
        {
            return;
        }

        ScNumber = GoGame.readnu(q);

        if (ScNumber == null)
        {
            return;
        }

        
        
        // Config fields: 0 pass target, 1–3 mood intervals, 4 max customers, 5 round seconds, 6
        // spawn interval.
        Passclaim = int.Parse(ScNumber[0]);

        MaxNumber = int.Parse(ScNumber[4]);    //角色的最大数量
        PresNumber = 0;     //角色的初始数量


        Gametime = int.Parse(ScNumber[5]);    //关卡的滚动时间


        RefTime = int.Parse(ScNumber[6]);
        Interval_time.happy = int.Parse(ScNumber[1]);
        Interval_time.impatient = int.Parse(ScNumber[2]);
        Interval_time.indignation = int.Parse(ScNumber[3]);


        // Example: with RefTime 5 the timer starts at 4, so the first customer appears about 1 s
        // after play begins.
        timer = RefTime - 1;


         robot = ArcClass.hasrobot();//有了机器人了？

         benju = 0;


        GoGame.moneytext();

    }




    public void GodUpdate()
    {
        timer += Time.deltaTime;

        // PresNumber falls only when a customer leaves disappointed or their coin is collected. A
        // slot with an unclaimed coin therefore still counts toward MaxNumber.
        if ((timer > RefTime) && (PresNumber < MaxNumber))
        {
            //随机生成角色
            InstanPlayer();
        }
        for (int i = 0; i < player.Length; i++)
        {
            if (!player[i].p_door_bool())
            {
                mood state = player[i].Feeling_T();

                //角色情绪变换
                if (state == mood.impatient)
                {
                    GoGame.MoodAlter(i, mood.impatient);
                }

                if (state == mood.indignation)
                {
                    GoGame.MoodAlter(i, mood.indignation);
                }

                //顾客满意离开
                if (state == mood.over)
                {

                    // The payout is the customer's id.
                    AddMoney(i, player[i].Goder_S().id);
                }

                //顾客因失望离开
                if (state == mood.cloes)
                {
                    PresNumber--;
                }
            }
            else
            {
                GoGame.CloseChart(i);
            }
        }
        // MaxNumber becomes 0 through GameOver, or from a config of 0.
        if (MaxNumber == 0 && PresNumber == 0)
        {

            for (int i = 0; i < player.Length; i++)
            {
                GoGame.CloseChart(i);
            }

            if (GoGame.isexit())
            {
                isjiesuo();
            }
        }
    }

    void isjiesuo()
    {
        // The level is passed when benju >= Passclaim. Example: 100 earned against a target of 100
        // passes.
        if (benju > Passclaim || benju == Passclaim)
        {
            dangqiang++;
            ArcClass.JSpassgame(dangqiang);
        }
        else
        {
            string[] xx = new string[2];
            xx[0] = (benju).ToString();
            xx[1] = Passclaim.ToString();
            GoGame.shibaijiesuan(xx);
        }
        // Pauses in both outcomes so the result screen stays up.
        GoGame.zantingover();
    }



   public int ben()
   {
       return benju;
   }

   public int plpass()
   {
       return Passclaim;
   }

    public int dangqian()
    {
        return dangqiang;
    }

    public void GameOver()
    {
        MaxNumber = 0;
    }

    public bool DeleteGod(int p)
    {
        // The served food must match the order name exactly.
        if (player[p].Goder_S().name == GoGame.makefo())
        {
            player[p].Feeling_S(mood.feed);
            GoGame.MoodAlter(p, mood.feed);
            if (PresNumber == MaxNumber)
            {
                // While the room is full the timer keeps growing past RefTime. Resetting it to 1
                // makes the next spawn come RefTime−1 seconds after serving, rather than at once.
                timer = 1f;

            }
            return true;
        }
        else
        {
            return false;
        }
    }

    public int YLmoney(int p)
    {
        return player[p].Goder_S().id;
    }

    public void AddTime(int p)
    {
        player[p].Addtime(30);
        GoGame.MoodAlter(p, mood.happy);
    }

    public string god_s(int i)
    {
        return player[i].Goder_S().name;
    }

    //随机生成角色
    void InstanPlayer()
    {
        // The slot is chosen at random. If it is taken, nothing spawns, and the next frame tries
        // again because the timer still exceeds RefTime.
        int i = Random.Range(0, player.Length);
        if (player[i].p_door_mony())
        {
            int j = Random.Range(0, CookBook.Length);
            
                string fodname = CookBook[j];

                // The "yl" entry in a recipe list stands for a random pick from ylstr.
                if (fodname == "yl")
                {
                    j = Random.Range(0, ylstr.Length);
                    fodname = ylstr[j];
                }

                string recipe = player[i].p_init(fodname, Interval_time);
                
 
           

            // Sends "dish@recipe", the format ChartCtrl.Init_bt_IM splits.
            GoGame.readcharfood(i, fodname + "@" + recipe);
            timer = 0;

            PresNumber++;
            GoGame.MoodAlter(i, mood.happy);
        }
    }

  

    public void mon_gai(int p)
    {
        player[p].mon_gai(true);

        PresNumber--;
    }

    void AddMoney(int p, int s)
    {
        // With the robot, earnings are credited and the coin flashes at once. Without it, a
        // clickable coin is shown and mon_gai later frees the slot.
        if (robot)
        {
            ArcClass.Addmoney(s);
            benju += s;
            string st = benju.ToString() + "/" + Passclaim.ToString();
            GoGame.moneytext(st);
            GoGame.ShowMoney(p);
            GoGame.moneyslider();
            player[p].mon_gai(true);
            PresNumber--;
        }
        else
        {
            GoGame.showmoney(p,s);
        }
    }


    public string moneytext()
    {
        return benju.ToString() + "/" + Passclaim.ToString();
    }

    public int pass()
    {
        return Passclaim ;
    }

    public bool benjucall(int cal)
    {
        // Spending needs benju strictly above cal. Example: benju 50 and cal 50 returns false.
        if (benju >cal)
        {
            benju -= cal;
            string st = benju.ToString() + "/" + Passclaim.ToString();
            GoGame.moneytext(st);
            GoGame.moneyslider();
            ArcClass.Addmoney(-cal);
            return true;
        }
        else
        {
            return false;
        }
    }

    //yl消除后
    public void dierci(int p)
    {

        // Draws recipes until one is not "yl", then replaces the customer in the same slot.
        while (true)
        {
            int j = Random.Range(0, CookBook.Length);
            string fodname = CookBook[j];

            if (fodname != "yl")
            {
                string recipe = player[p].p_init(fodname, Interval_time);
                GoGame.readcharfood(p, fodname + "@" + recipe, 18);

            

                GoGame.MoodAlter(p, mood.happy);
                break;
            }
        }

    }

    public void addbenju(int s)
    {
        benju += s;
    }

    public int gametime()
    {
        return Gametime;
    }

    public void Exit()
    {
        for (int i = 0; i < player.Length; i++)
        {
            player[i].p_zero();
        }
    }
}
