using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the shop screen references that StartGame.lookforshop fills in.
/// </summary>
public class Shop : MyClass
{
    // 退出商店按钮
    public Button back;
    // 购买收银机按钮
    public Button shouyinji;
    // 购买加速按钮
    public Button jiasu;
    // 购买储货柜按钮
    public Button chugui;
    // 购买自动电话点餐文件
    public Button call;

    // 商店背景
    public GameObject shopface;
    // 关闭商店
    public Button exitshopface;
    // 商店购买
    public Button OK;

    // 钱袋子
    public Text moneytxt;

    /// <summary>
    /// The trial-card purchase button and its count label.
    /// </summary>
    public Button TG;
    public Text TG_number;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
