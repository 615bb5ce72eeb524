/*
 * Builds the phone-ordering panel. Nineteen item buttons, found by names taken from the foodshi
 * enum, each open the panel and bind its Free and Charge buttons to that item's name. The charged
 * choice spends ChargeNumber (20) when at least that much money is held and adds the item through
 * GoGame.AddFoods.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrderGoods : MyClass
{
    // 外卖名字
    public Button[] ordername;

    //电话订购界面
    GameObject CallFace;
    // 免费订单
    Button Free;
    // 付费订单
    Button Charge;
    int ChargeNumber;
    public void Init_O()
    {
        lookfor_orderbutton();
        ChargeNumber = 20;
    }
    // 查找界面外卖
    void lookfor_orderbutton()
    {
        CallFace = GameObject.Find("Canvas/2jijiemian/dianhua");
        Free = findbt("Canvas/2jijiemian/dianhua/Free");
        Charge = findbt("Canvas/2jijiemian/dianhua/buy");
        ordername = new Button[19];
        for (int i = 0; i < 19; i++)
        {
            ordername[i] = findbt("Canvas/2jijiemian/dianhua/" + (foodshi)i);
            // obj is declared inside the loop so that each listener keeps its own button rather
            // than the last one.
            GameObject obj = ordername[i].gameObject;
            ordername[i].onClick.AddListener(delegate ()
            {
                OpenGoods(obj);
            });
        }
        CallFace.SetActive(false);
    }
    // 打开订购外卖的界面
    void OpenGoods(GameObject bt)
    {
        CallFace.SetActive(true);
        // Clearing first keeps only the most recently opened item bound; without it, one click
        // would order every item opened so far.
        Free.onClick.RemoveAllListeners();
        Charge.onClick.RemoveAllListeners();
        Free.onClick.AddListener(delegate ()
        {
            Free_or_Charge(0, bt.name);
        });
        Charge.onClick.AddListener(delegate ()
        {
            Free_or_Charge(1, bt.name);
        });
    }
    // 购买外卖
    void Free_or_Charge(int i, string name)
    {
        if (i == 0)
        {
           
        }
        else if (i == 1)
        {
            if (ArcClass.ReturnMoney() > ChargeNumber || ArcClass.ReturnMoney() == ChargeNumber)
            {
                ArcClass.Addmoney(-ChargeNumber);
                GoGame.AddFoods(name);

            }
        }

    }

}
