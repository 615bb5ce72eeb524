/*
 * Tracks one customer seat's order as a timed run of moods: happy, then impatient, then
 * indignation, then leaving. p_init seats a customer with a dish and a wait time for each mood.
 * Feeling_T is polled every frame to move the mood on and set the current price, which Goder_S
 * returns together with the dish name. p_zero empties the seat; Feeling_S forces a mood, and the
 * feed mood frees the seat after a short delay.
 */
using UnityEngine;
using System;

public class God : MyClass
{
    mood p_mood; // 菜品的情绪
    payment p_payment; // 付钱
    string p_food;  // 点了啥子菜
    bool p_door; // 这个客人在否
    float p_time; // 经过的时间

    payment p_t_ment;// 烹饪的时间

    bool First; // 是否第一次

    int myjiage;// 这个菜品的价格

    bool moneybl; // 这是为了实现自习课多次领取酬劳而设置的(这个酬劳跟时间有关)
    public God()
    {

    }
    public void p_zero()
    {
        moneybl = true;
        p_door = true;
        p_food = null;
        p_mood = mood.leave;
        p_payment.happy = 0;
        p_payment.impatient = 0;
        p_payment.indignation = 0;

        p_t_ment.happy = 0;
        p_t_ment.impatient = 0;
        p_t_ment.indignation = 0;
    }
    /// <summary>
    /// Fields 1 to 3 of the '@'-split payment string are the pay for each mood, and field 4 is
    /// returned; field 0 is not read. For "x@10@6@2@r", happy pays 10, indignation pays 2 and "r"
    /// is returned.
    /// </summary>
    public string p_init(string fd, payment time)
	{
        p_door = false;

        moneybl = false; // 开始计时
        p_mood = mood.happy;
        p_food = fd;
		string[] fds = GoGame.ReadPayment(fd).Split('@');
		p_payment.happy = int.Parse (fds[1]);
        p_payment.impatient = int.Parse (fds[2]);
        p_payment.indignation = int.Parse (fds[3]);

        p_time = 0;
        p_t_ment = time;

        myjiage = 0;
		return fds [4];
	}
    // 嘚瑟时间判断
	public mood Feeling_T()
    {
        // p_time counts the seconds spent in the current mood and restarts at 0 on each
        // transition.
        p_time += Time.deltaTime;
        if (p_mood == mood.happy)
        {
            if (p_time > p_t_ment.happy)
            {
                p_mood = mood.impatient;
                p_time = 0;
                myjiage = p_payment.impatient;
                return mood.impatient;
            }
        }
        else if (p_mood == mood.impatient)
        {
            if (p_time > p_t_ment.impatient)
            {
                p_mood = mood.indignation;
                p_time = 0;
                myjiage = p_payment.indignation;
                return mood.indignation;
            }
        }
        else if (p_mood == mood.indignation)
        {
            if (p_time > p_t_ment.indignation)
            {
                p_mood = mood.leave;
                // p_zero also sets the mood to leave and frees the seat, so the customer is gone
                // after this call.
                p_zero();
                return mood.cloes;
            }
        }
        else if (p_mood == mood.feed)
        {
            // Feeling_S sets p_time to -1, so a feed mood set there ends about two seconds later;
            // the mood stays feed, so later calls keep returning over.
            if (p_time > 1f)
            {
                p_door = true;
                return mood.over;
            }

        }
        // Every call that causes no transition returns happy, whatever the current mood is; the
        // pay is the happy pay only while the mood is happy.
        if (p_mood == mood.happy)
            myjiage = p_payment.happy;
        return mood.happy;
    }
    // 送邪恶菜品过程中的表情变化
    public void Feeling_S(mood md)
    {
        p_mood = md;
        p_time = -1;
    }
    // 返回这个菜品当前的价格和名字
	public Han Goder_S()
    {
        Han khan;
        khan.id = myjiage;
        khan.name = p_food;
        return khan;
    }
    // 给下一个顾客准备条件
    public int Addtime(int p)
    {
        p_mood = mood.happy;
        p_time = 0;
        return 0;
    }
    // 时间减少
    public int Addtime(payment py)
    {
        // The wait times are combined with py through Addpayment; returns 1 when they are applied
        // and 0 once the customer has left.
        if (p_mood != mood.leave)
        {
            p_t_ment = Addpayment(p_t_ment, py);
            return 1;
        }
        else
        {
            Debug.Log("执行失败");
            return 0;
        }
        
    }
    // 返回 p_door 这个客人是否在;
    public bool p_door_bool()
    {
        return p_door;
    }
    // 返回这个 moneybl 是不是领过钱了
    public bool p_door_mony()
    {
        return moneybl;
    }
    // 改变moneybl
    public void mon_gai(bool bl)
    {
        moneybl = bl;
    }
}
