/*
 * Base MonoBehaviour holding the enums, structs, delegate and scene-lookup helpers that the game
 * classes share.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MyClass : MonoBehaviour
{


    /// <summary>
    /// happy, impatient, indignation and feed (0–3) also index the four mood textures in ChartCtrl.
    /// </summary>
    public enum mood
    {
        happy,//欢喜
        impatient,//不耐烦
        indignation,//愤怒
        feed,//喂
        leave,//离开
        over, //满意离开
        cloes,//因失望离开
    };

    /// <summary>
    /// Seconds a customer spends in each mood stage, read from config fields 1–3.
    /// </summary>
    public struct payment//定义顾客在每一个阶段对应的心理时间
    {
        public int happy;
        public int impatient;
        public int indignation;
    };
    public struct charfoods
    {
        public string food;
    }
    public struct CharFood
    {
        public string foodname;
        public charfoods[] idname;
    }
    public struct MdAlter
    {
        public Texture[] mdalter;
    }


    /// <summary>
    /// Level config keys. Level n is looked up by the name of member n−1.
    /// </summary>
    public enum foodid
    {
        a,
        b,
        c,
        d,
        e,
        f,
        g,
        h,
        i,
        j,
        k,
        l,
        m,
        n,
        o,
        p,
        q,
        r,
        s,
        t,
        u,
        v,
        w,
        x,
        y,
        z,
        aa,
        ab,
        ac,
        ad,
        ae,
        af,
        ag,
        ah,
        ai,
        aj,
        ak,
        al,
        am,
        an,
        ao,
        ap,
        aq,
        ar,
        ass,
        at,
        au,
        av,
        aw,
        ax,
        ay,
        az,
        ba,
        bb,
        bc,
        bd,
        be,
        bf,
        bg,
        bh,
        bi,
        bj
    }


    public enum foodshi
    { 
        H,
	J,
	Z,
	S,
	N,
	P,
	D,
	X,
	Q,
	F,
	_ZJ,
	L,
	M,
	_ST,
	YP,
	_K,
	G,
	_C,
	_YJ}


    /// <summary>
    /// Random picks for a "yl" recipe entry. Repeated codes are picked more often.
    /// </summary>
    public static string[] ylstr = new string[] { "KL", "QL", "YP", "NZ", "SL", "DG", "HT", "NT", "YG", "HL", "XB", "KF", "QL", "KL", "XB", "KF", "YP" };


    public const int leaves = 0;
    public const int on_leaves = 1;

    public enum Gameing
    {
        loding,
        gameing,
        pause
    }

    public struct Han
    {
        public int id;
        public string name;
    }

    /// <summary>
    /// A timed callback. ListMoney counts Tim down and calls HanS(P) once it is below 0.
    /// </summary>
    public struct Show
    {
        public float Tim;
        public int P;
        public ShowEnd HanS;
    }

    public delegate void ShowEnd(int i);


    //算法模块

    public Han Haner(int i, string name)
    {
        Han jj;
        jj.id = i;
        jj.name = name;
        return jj;
    }

    /// <summary>
    /// Adds the three stage times field by field.
    /// </summary>
    public payment Addpayment(payment a, payment b)
    {
        payment c;

        c.happy = a.happy + b.happy;
        c.impatient = a.impatient + b.impatient;
        c.indignation = a.indignation + b.indignation;
        return c;
    }

    //封装成可用方法
    //获得一行按钮
    public ArrayList Ramake(Button[] but, int x, int y)
    {
        // Both ends are inclusive. Example: x = 2, y = 4 returns three buttons.
        ArrayList list = new ArrayList();
        for (int i = x; i <= y; i++)
        {
            list.Add(but[i]);
        }
        return list;
    }

    public Button findbt(string name)
    {
        // GameObject.Find returns null for missing or inactive objects, and GetComponent on that
        // null throws.
        return GameObject.Find(name).GetComponent<Button>();
    }

    public Image findim(string name)
    {
        return GameObject.Find(name).GetComponent<Image>();
    }
}
