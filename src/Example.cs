/*
 * Starts Umeng analytics once in Start, then draws two buttons that report a level start or
 * finish.
 */
using UnityEngine;
using Umeng;

public class Example : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//此方法为硬编码开发者申请的appkey和channel label，并初始化sdk否则无法进行统计。
		Analytics.StartWithAppKeyAndChannelId("app key","App Store");
		//此方法控制sdk日志输出，生产环境请勿开启日志
		Analytics.SetLogEnabled(true);
	}

	void OnGUI()
	{
		// GUI.Button returns true only for the frame of the click.
		if(GUI.Button(new Rect(150, 100, 500, 100) , "StartLevel")){
			//此方法标记游戏关卡开始
			GA.StartLevel("your level name");
		}
		
		if(GUI.Button(new Rect(150, 300, 500, 100) , "FinishLevel")){
			//此方法标记游戏关卡完成
			GA.FinishLevel("your level name");
		}
	}

}
