using UnityEngine;

public class Foodlibs : MyClass
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Init_read()
    {

    }

    public Han FoodIndent(int id)
    {
        // Han is a struct here: both fields must be set before it is returned. Every id gives id 0
        // and a null name.
        Han feed;
        feed.id = 0;
        feed.name = null;
        return feed;
    }
}
