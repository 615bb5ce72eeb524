using UnityEngine;
using UnityEngine.UI;

public class SliderCtrl : MyClass
{
    //游戏等级
    [SerializeField]
    Text Lv;
    //金币
    [SerializeField]
    Text mon;

    [SerializeField]
    Slider slider_s;
    // Slider小，秒
    [SerializeField]
    int slider_t;
    // 开始计时
    float times;
    //每秒进度
    float st;

    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

    }


    /// <summary>
    /// 初始化进度条
    /// </summary>
    public void Init_s(int i)
    {
        times = 0;
        // Fraction of the bar filled per second: with slider_t 30, st is about 0.033, so the bar
        // is full after 30 s. A slider_t of 0 makes st infinite.
        st = 1f / slider_t;
        Lv.text = i.ToString() ;
        // The coin display shows the stored total when the level starts.
        money(ArcClass.ReturnMoney());
    }

    /// <summary>
    /// Slider 进度
    /// </summary>
    public void SliderUpdate()
    {
        // 先计时
        times += Time.deltaTime*(st);
        //显示
        
        slider_s.value = times;

    }

    /// <summary>
    /// 修改金钱
    /// </summary>
    /// <param name="q"></param>
    public void money(int q )
    {

        mon.text = q.ToString();
        
    }
}
