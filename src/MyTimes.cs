/*
 * Publishes the scene instance through the static timer once Start has run.
 */
using UnityEngine;
using System.Collections;

public class MyTimes : MonoBehaviour
{
    public static MyTimes timer;

    ArrayList list;//发为引用类型
   
	// Use this for initialization
	void Start () {
        timer = this;
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ADD()
    {
    }
}
