/*
 * Holds shop prices for a robot and a cabinet. buyrobot, as shown, always returns false.
 */
using UnityEngine;

public class PropShop : MonoBehaviour {

    const int robotpri = 1000;//购买机器人
    const int cabinetpri = 2000;//购买柜子

    Shop robotmoney;
    Shop cabinmoney;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init_shop()
    {

    }


    public bool buyrobot()
    {

        return false;
    }
}
